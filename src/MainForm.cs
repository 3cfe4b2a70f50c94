/*
 * Shows the items of one SicImage in a grid bound directly to its items list, with buttons that
 * add chosen files or remove the current row, and a label showing the image's total bytes. Changes
 * go through the image's AddItem and RemoveItem, and the label is refreshed from the list's
 * ListChanged event rather than by the button handlers, so any change to the list updates it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;


namespace SicMenuFE {
    public class MainForm : Form {
        private SicImage image = new SicImage();
        private DataGridView grid = new DataGridView();
        private Label total = new Label();

        public MainForm() {
            Text = "SicMenuFE";
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.DataSource = image.items;

            Button add = new Button();
            add.Text = "Add...";
            add.Click += AddClick;
            Button remove = new Button();
            remove.Text = "Remove";
            remove.Click += RemoveClick;
            total.AutoSize = true;

            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = DockStyle.Bottom;
            bar.AutoSize = true;
            bar.Controls.Add(add);
            bar.Controls.Add(remove);
            bar.Controls.Add(total);

            Controls.Add(grid);
            Controls.Add(bar);
            image.items.ListChanged += ItemsChanged;
            // The handler above only fires on later changes, so the label is filled once here for
            // the starting state.
            ShowTotal();
        }

        private void AddClick(object sender, EventArgs e) {
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                dialog.Multiselect = true;
                if (dialog.ShowDialog(this) != DialogResult.OK) {
                    return;
                }
                // Each selected file becomes one item titled by its name without extension, so
                // menu.bin gives the title menu.
                foreach (string file in dialog.FileNames) {
                    SicImageItem item = new SicImageItem();
                    item.Title = Path.GetFileNameWithoutExtension(file);
                    item.Filename = file;
                    image.AddItem(item);
                }
            }
        }

        private void RemoveClick(object sender, EventArgs e) {
            if (grid.CurrentRow != null) {
                image.RemoveItem((SicImageItem)grid.CurrentRow.DataBoundItem);
            }
        }

        private void ItemsChanged(object sender, ListChangedEventArgs e) {
            ShowTotal();
        }

        private void ShowTotal() {
            total.Text = string.Format("{0} bytes", image.TotalBytes);
        }
    }
}
