/*
 * Lets the user reorder the current bag's field names in a list box. On OK it gives each field a
 * position through setFieldPosition and saves the order to a local file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Catcher.Functional;
using Guodao.IO;

namespace Catcher.views
{
    /// <summary>
    /// 字段排序: moves the bag's fields up and down; on OK they get positions, highest first.
    /// </summary>
    public partial class FieldSort : Form
    {
        public bool Sorted { get; private set; }
        private List<string> original;

        public FieldSort()
        {
            InitializeComponent();
            // The bag's fields stand in the grid's order, which bindDataToDataGridView sorted them into.
            original = Config.Environment.CurrentBag.fields.Select(f => f.name).ToList();
            lbFields.Items.AddRange(original.ToArray());
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            moveSelected(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            moveSelected(1);
        }

        void moveSelected(int step)
        {
            int i = lbFields.SelectedIndex;
            // Nothing happens with no selection, with the first item moving up, or with the last
            // item moving down.
            if (i < 0 || i + step < 0 || i + step >= lbFields.Items.Count)
                return;
            var item = lbFields.Items[i];
            lbFields.Items.RemoveAt(i);
            lbFields.Items.Insert(i + step, item);
            // Keeping the moved item selected lets repeated clicks carry it further.
            lbFields.SelectedIndex = i + step;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var names = lbFields.Items.Cast<string>().ToList();
            // Sorted is true only when the order differs from the one the dialog opened with.
            Sorted = !names.SequenceEqual(original);
            // Positions count down from the list length, so for three names a, b, c the pairs are
            // a=3, b=2, c=1.
            var sorts = names.Select((name, i) => new KeyValuePair<string, int>(name, names.Count - i)).ToList();
            sorts.ForEach(kv => Config.Environment.CurrentBag.setFieldPosition(kv.Key, kv.Value));
            // The pairs are saved under bagCode + ".fieldsort", one file per bag.
            LocalConfig.writeJSONFile(Config.Environment.CurrentBag.bagCode + ".fieldsort", Stream.ToJson(sorts));
        }
    }
}
