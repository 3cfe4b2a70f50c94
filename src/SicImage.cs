/*
 * Keeps a list of items, each pairing a title with a file, and reports their combined size in
 * bytes. Each item reads its file's length once, when its Filename is assigned. TotalBytes sums
 * those stored lengths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;


namespace SicMenuFE {
    public class SicImage {
        /// <summary>
        /// A BindingList raises list-change events, so controls bound to it see adds and removes.
        /// </summary>
        public BindingList<SicImageItem> items = new BindingList<SicImageItem>();
        public string FileName;

        public SicImage() {
        }

        public bool AddItem(SicImageItem item) {
            items.Add(item);
            return true;
        }

        /// <summary>
        /// Removing an item that is not in the list leaves the list unchanged, and the method still
        /// returns true.
        /// </summary>
        public bool RemoveItem(SicImageItem item) {
            items.Remove(item);
            return true;
        }

        /// <summary>
        /// Takes bits 8–13 of the offset within a 0x4000 block; e.g. 0x4A00 % 0x4000 = 0x0A00, then
        /// &gt;&gt; 8 gives 0x0A.
        /// </summary>
        private int Map_L(int x) {
            return ((x % 0x4000) >> 8) & 0xFF;
        }

        /// <summary>
        /// Gives the index of the 0x4000 block; e.g. 0x4A00 / 0x4000 = 1.
        /// </summary>
        private int Map_H(int x) {
            return x / 0x4000;
        }

        public long TotalBytes {
            get {
                long total = 0;
                foreach (SicImageItem itm in items) {
                    // These sizes were read when each Filename was set, so later changes to a file
                    // on disk are not reflected.
                    total += itm.Size;
                }
                return total;
            }
        }
    }

    public class SicImageItem {
        private string title;
        private string filename;
        private long size;

        public string Title {
            get {
                return title;
            }
            set {
                title = value;
            }
        }
        public string Filename
        {
            get
            {
                return filename;
            }
            set
            {
                filename = value;
                // If the length cannot be read (missing file, bad path or null), size becomes 0
                // instead of an exception reaching the caller.
                try
                {
                    size = new FileInfo(filename).Length;
                }
                catch (Exception)
                {
                    size = 0;
                }
            }
        }

        public long Size
        {
            get
            {
                return size;
            }
        }
    }
}
