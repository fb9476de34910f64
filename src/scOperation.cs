using System.Windows.Forms;
using Renci.SshNet.Common;

namespace NodeWatch
{
    public static class scOperation
    {
        public static int getNodeSort(int pageSortNr, int NodeSortNr)
        {
            // Node numbers must stay below 100000 to split back out; page 3, node 42 gives 300042.
            return pageSortNr * 100000 + NodeSortNr;
        }

        public static int getPageNr(int SortNr)
        //Methode berechnet die Seitennummer aus der SortNr des Knotens
        {
            return (SortNr - (SortNr % 100000)) / 100000;
        }

        public static int getSortNr(int SortNr)
        //Methode berechnet den Knotenindex aus der SortNr, also die Position auf der Seite
        {
            // Equals SortNr % 100000, so 300042 gives 42.
            return SortNr - (SortNr - (SortNr % 100000));
        }
    }
}
