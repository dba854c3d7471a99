using System.Collections.Generic;


namespace DRNBuilder2
{
    /// <summary>
    /// Comparation base on the outdegree
    /// </summary>
    public class DegreeCompare_out: System.Collections.IComparer
    {

        /// <summary>
        /// Orders vertices by outdegree ascending; e.g. outdegrees 5 and 2 give 3, so the first
        /// sorts after.
        /// </summary>
        public int Compare(object x, object y)
        {
            return ((DRNBuilder2.Vertex)x).outdegree - ((DRNBuilder2.Vertex)y).outdegree;
        }
    }
}
