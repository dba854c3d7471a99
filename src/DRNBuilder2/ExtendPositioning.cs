using System;
using System.Collections.Generic;


namespace DRNBuilder2
{
    /// <summary>
    /// positioning the nodes after the origin nodes
    /// </summary>
    class ExtendPositioning
    {
        // add the succeed nodes to the array position
        public void running(DRNBuilder2.Vertex[] nodes_waiting, DRNBuilder2.Interaction[] edge, System.Collections.ArrayList not_positioned)
        {

            for (int i = 0; i < nodes_waiting.Length; i++)
            {
                // Made for each waiting node, so it places only its own successors, from what the
                // earlier ones left.
                System.Collections.ArrayList succeed_nodes = new System.Collections.ArrayList();
                // find all the successors
                DRNBuilder2.Vertex[] not_posi_no = (DRNBuilder2.Vertex[])not_positioned.ToArray(typeof(DRNBuilder2.Vertex));

                for (int m = 0; m < not_posi_no.Length; m++)
                {
                    for (int n = 0; n < edge.Length; n++)
                    {
                        // A neighbour is taken whichever way the edge points, and only once, and is
                        // removed from not_positioned so a later waiting node cannot claim it again.
                        if (edge[n].Source == nodes_waiting[i] && edge[n].Target == not_posi_no[m])
                        {
                            succeed_nodes.Add(not_posi_no[m]);
                            not_positioned.Remove(not_posi_no[m]);
                            break;
                        }
                        // no consider the direct of edge
                        else if (edge[n].Target == nodes_waiting[i] && edge[n].Source == not_posi_no[m])
                        {
                            succeed_nodes.Add(not_posi_no[m]);
                            not_positioned.Remove(not_posi_no[m]);
                            break;
                        }
                    }
                }
                // sort the successors according the outdegree
                // Ascending outdegree, so the loop below, walking from the end, places the highest
                // outdegree successor first.
                succeed_nodes.Sort(new DegreeCompare_out());
                DRNBuilder2.Vertex[] eliminated = (DRNBuilder2.Vertex[])succeed_nodes.ToArray(typeof(DRNBuilder2.Vertex));

                Positioning pos = new Positioning();
                int j = 0;
                for (int k = eliminated.Length-1; k >= 0; k--)// nodes on the right side of the vector matrix
                {
                    // The waiting node's position is read again on every pass because each
                    // placement can shift it.
                    j = pos.getposition(nodes_waiting[i]);

                    // add nodes to the right place 
                    pos.positioning(nodes_waiting[i], eliminated[k], j);


                }
                int findsuccessors = 0;
                // Recursion goes on while any waiting node has an outdegree above zero; the
                // remaining waiting nodes are extended either way.
                foreach (DRNBuilder2.Vertex vertex in nodes_waiting)
                {
                    if (vertex.outdegree > 0)
                    {
                        findsuccessors = 1;
                    }
                }
                if (findsuccessors == 1)
                {
                    running(eliminated, edge, not_positioned);
                }
            }


        }
    }
}
