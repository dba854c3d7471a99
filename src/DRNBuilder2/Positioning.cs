namespace DRNBuilder2
{
    /// <summary>
    /// Places nodes in the order being built. Each caller makes a new Positioning, so the order
    /// itself is shared by all of them.
    /// </summary>
    class Positioning
    {
        // the nodes in their order, left to right
        public static System.Collections.ArrayList position = new System.Collections.ArrayList();

        // index of the vertex in the order
        public int getposition(DRNBuilder2.Vertex vertex)
        {
            return position.IndexOf(vertex);
        }

        // add the successor on the right side of the waiting node, which stands at index j
        public void positioning(DRNBuilder2.Vertex waiting, DRNBuilder2.Vertex successor, int j)
        {
            position.Insert(j + 1, successor);
        }
    }
}
