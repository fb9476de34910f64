/*
 * Declares an internal class whose only member is an empty parameterless constructor.
 */
using System.Data.SqlClient;

namespace NodeWatch.NodeWatchDataSetTableAdapters
{
    internal class vw_NodeViewTableAdapter
    {
        public vw_NodeViewTableAdapter() { }
    }
}
