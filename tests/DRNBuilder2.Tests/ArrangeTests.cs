/*
 * Builds small networks from "A>B" links, joins them through Form1.shownetwork and runs the Layout
 * > Arrange menu item, then reads the order from Positioning's shared list. Each test checks that
 * every gene is placed exactly once, and some check which gene comes first or which genes stand
 * side by side.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRNBuilder2;
using Xunit;

// The forms and Positioning's shared order are not for two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRNBuilder2.Tests
{
    public class ArrangeTests
    {
        // Arranges the network given as "A>B" interactions and gives the order of the gene names.
        private static string arrange(params string[] links)
        {
            string[] names = links.SelectMany(l => l.Split('>')).Distinct().ToArray();
            Vertex[] nodes = names.Select(n => new Vertex { name = n }).ToArray();
            // Both ends are only names here; shownetwork resolves them to these vertices and
            // counts the degrees.
            Interaction[] edges = links.Select(l => new Interaction { source = l.Split('>')[0], target = l.Split('>')[1] }).ToArray();
            using (Form1 form = new Form1())
            {
                form.shownetwork(nodes, edges);
                // as the user starts it: Layout > Arrange
                ToolStripMenuItem layout = (ToolStripMenuItem)form.MainMenuStrip.Items[1];
                layout.DropDownItems[0].PerformClick();
                // arrange clears the shared list before building it, so it holds just this
                // network.
                string order = string.Join(" ", Positioning.position.Cast<Vertex>().Select(v => v.name));
                // the boxes stand left to right in that order, apart
                Vertex[] placed = Positioning.position.Cast<Vertex>().ToArray();
                for (int i = 1; i < placed.Length; i++)
                {
                    // This holds because each step is the widest box plus 30: widths 20 and 30
                    // give a step of 60 and centres 30 and 90, and 75 exceeds 50.
                    Assert.True(placed[i].x - placed[i].width / 2 > placed[i - 1].x + placed[i - 1].width / 2 + 10);
                }
                return order;
            }
        }

        private static void eachonce(string order, string genes)
        {
            // Sorting both sides ignores the order, so only a missing or repeated name fails.
            Assert.Equal(genes.Split(' ').OrderBy(n => n), order.Split(' ').OrderBy(n => n));
        }

        [Fact]
        public void SharedSuccessorIsPlacedOnce()
        {
            string order = arrange("O>A", "O>B", "O>C", "A>D", "B>D");
            Assert.StartsWith("O ", order);
            eachonce(order, "O A B C D");
        }

        [Fact]
        public void NeighbourJoinedBothWaysIsPlacedOnce()
        {
            eachonce(arrange("O>A", "O>B", "A>O", "B>C"), "O A B C");
        }

        [Fact]
        public void LaterWaitingNodeIsStillExtendedAndAPartNotJoinedFollows()
        {
            string order = arrange("O>A", "O>B", "O>X", "C>B", "P>Q");
            Assert.StartsWith("O ", order);
            eachonce(order, "O A B X C P Q");
            // C is joined only to B, so it is expected directly after B.
            Assert.Contains("B C", order);
        }
    }
}
