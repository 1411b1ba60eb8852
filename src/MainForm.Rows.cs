/*
 * Holds the scan-mode enum and small helper classes that append keyword rows to the owning form's
 * WordView. ItemAppender adds a row only when its key is absent, records the key in the form's
 * groupsByName and loadedUrls, fills four columns, then advances the shared ItemCounter and
 * updates the count label. ItemCounter.RefreshCount resets RowCount from the list, which new rows
 * rely on as their index.
 */
using System.Windows.Forms;

namespace App.Keywords
{
    public partial class MainForm : Form
    {
        #region Enums

        public enum ScanMode
        {
            Unspecified, 
            PerSource,
            Combined
        }

        #endregion Enums

        private sealed partial class ItemCounter
        {
            internal void RefreshCount()
            {
                // RowCount must equal the item count, because AddItem uses it as the index of the
                // row it just added.
                RowCount = Context.Owner.WordView.Items.Count;
            }
        }

        /// <summary>
        /// Owner is the form whose lists and label are changed; SourceName fills each new row's
        /// third column.
        /// </summary>
        private sealed class ExportContext
        {
            public string SourceName;

            public MainForm Owner;
        }

        private sealed class ItemAppender
        {
            public string Category;

            public ItemCounter Counter;

            /// <summary>
            /// Example: with RowCount 4, the new row shows "5" and sits at index 4, then RowCount
            /// becomes 5, the label shows 5 and EnsureVisible(4) scrolls to it. A key that is
            /// already listed changes nothing.
            /// </summary>
            internal void AddItem()
            {
                if (!Counter.Context.Owner.WordView.Items.ContainsKey(Counter.ItemKey))
                {
                    Counter.Context.Owner.groupsByName.Add(Counter.ItemKey, Counter.Context.Owner.currentGroup);
                    Counter.Context.Owner.loadedUrls.Add(Counter.ItemKey);
                    // Adding by key is what lets the ContainsKey check above find this row later;
                    // 0 is the image index.
                    Counter.Context.Owner.WordView.Items.Add(Counter.ItemKey, (Counter.RowCount + 1).ToString(), 0);
                    Counter.Context.Owner.WordView.Items[Counter.RowCount].SubItems.Add(Counter.ItemKey);
                    Counter.Context.Owner.WordView.Items[Counter.RowCount].SubItems.Add(Counter.Context.SourceName);
                    Counter.Context.Owner.WordView.Items[Counter.RowCount].SubItems.Add(Category);

                    Counter.RowCount++;

                    Counter.Context.Owner.CountLabel.Text = Counter.RowCount.ToString();

                    Counter.Context.Owner.WordView.EnsureVisible(Counter.RowCount - 1);
                }
            }

            /// <summary>
            /// Runs the same steps as AddItem with the same duplicate-key guard.
            /// </summary>
            internal void AddItemAgain()
            {
                if (!Counter.Context.Owner.WordView.Items.ContainsKey(Counter.ItemKey))
                {
                    Counter.Context.Owner.groupsByName.Add(Counter.ItemKey, Counter.Context.Owner.currentGroup);
                    Counter.Context.Owner.loadedUrls.Add(Counter.ItemKey);
                    Counter.Context.Owner.WordView.Items.Add(Counter.ItemKey, (Counter.RowCount + 1).ToString(), 0);
                    Counter.Context.Owner.WordView.Items[Counter.RowCount].SubItems.Add(Counter.ItemKey);
                    Counter.Context.Owner.WordView.Items[Counter.RowCount].SubItems.Add(Counter.Context.SourceName);
                    Counter.Context.Owner.WordView.Items[Counter.RowCount].SubItems.Add(Category);

                    Counter.RowCount++;

                    Counter.Context.Owner.CountLabel.Text = Counter.RowCount.ToString();

                    Counter.Context.Owner.WordView.EnsureVisible(Counter.RowCount - 1);
                }
            }
        }
    }
}
