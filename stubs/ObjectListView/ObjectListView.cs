// Stand-in for ObjectListView (BrightIdeasSoftware), which the package registry does not serve.
// Only what the program calls: a ListView in virtual mode with one row per model object, each
// cell the value of its column's AspectName property; the designer's other settings are plain
// properties.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum ColumnSelectBehaviour { None, InlineMenu, Submenu, ModelDialog }

        private readonly ArrayList objects = new ArrayList();

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public bool HeaderWordWrap { get; set; }
        public bool IncludeColumnHeadersInCopy { get; set; }
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool UseExplorerTheme { get; set; }
        public bool UseFiltering { get; set; }
        public bool UseSubItemCheckBoxes { get; set; }
        /// <summary>
        /// RowHeight, UseFiltering and the other settings above are only stored here; in
        /// ObjectListView they change how rows are drawn or filtered.
        /// </summary>
        public int RowHeight { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void AddObject(object modelObject)
        {
            AddObjects(new[] { modelObject });
        }

        public void AddObjects(ICollection modelObjects)
        {
            objects.AddRange(modelObjects);
            VirtualListSize = objects.Count;
        }

        public void ClearObjects()
        {
            objects.Clear();
            VirtualListSize = 0;
        }

        public void RefreshObject(object modelObject)
        {
            RefreshObjects(new[] { modelObject });
        }

        public void RefreshObjects(IList modelObjects)
        {
            Invalidate();
        }

        public int GetItemCount()
        {
            return objects.Count;
        }

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            object modelObject = objects[e.ItemIndex];
            string[] cells = new string[Columns.Count];
            for (int c = 0; c < cells.Length; c++)
            {
                // Only a plain property name is looked up. A dotted AspectName, which
                // ObjectListView follows through nested objects, gives an empty cell in this stub.
                object aspect = modelObject.GetType().GetProperty(((OLVColumn)Columns[c]).AspectName)?.GetValue(modelObject);
                cells[c] = aspect == null ? "" : aspect.ToString();
            }
            e.Item = new ListViewItem(cells);
        }
    }

    public class FastObjectListView : ObjectListView
    {
    }

    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public Rectangle? CellPadding { get; set; }
        public bool FillsFreeSpace { get; set; }
    }
}
