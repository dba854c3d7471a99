using System.Collections.Generic;


namespace DRNBuilder2
{
    /// <summary>
    /// Base on the degree of the vertex compare
    /// </summary>
    public class DegreeCompare:System.Collections.IComparer
    {
        /// <summary>
        /// Orders vertices by total degree, in + out, ascending; the result is the plain difference
        /// of the two sums.
        /// </summary>
        public int Compare(object x, object y)
        {
            return ((DRNBuilder2.Vertex)x).indegree + ((DRNBuilder2.Vertex)x).outdegree - ((DRNBuilder2.Vertex)y).indegree - ((DRNBuilder2.Vertex)y).outdegree;
        }
    }
}
