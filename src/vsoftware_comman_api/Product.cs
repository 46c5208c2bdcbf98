/*
 * Declares an empty Product class with no members.
 */
namespace vsoftware_comman_api
{
    public class Product
    {
    }
}
