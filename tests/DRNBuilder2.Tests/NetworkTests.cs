/*
 * Exercises Form1 and the network types. The sample file is opened through opennetwork and the
 * joined vertices, interactions, degrees and box sizes are checked. shownetwork is fed hand-built
 * parts, and clicks are sent straight to the click handler. Edge draw methods are rendered into a
 * bitmap whose pixels are then probed. readexpression is run on a temporary tab-separated file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DRNBuilder2;
using Xunit;

namespace DRNBuilder2.Tests
{
    public class NetworkTests
    {
        /// <summary>
        /// resolved from the test assembly's folder, so samples/network.xml must be copied beside
        /// it
        /// </summary>
        private static readonly string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples", "network.xml");

        private static Vertex gene(Form1 form, string name)
        {
            // Single throws unless exactly one vertex has the name, so each name used here must
            // appear once in the sample
            return form.vertices.Single(v => v.name == name);
        }

        [Fact]
        public void SampleOpensWithItsPartsJoined()
        {
            using (Form1 form = new Form1())
            {
                form.opennetwork(sample);
                // both vertices layers, every interaction
                Assert.Equal(8, form.vertices.Length);
                // every interaction in the sample has both ends among the vertices, since
                // shownetwork drops any that lack one
                Assert.Equal(8, form.interactions.Length);
                Interaction first = form.interactions[0];
                Assert.Same(gene(form, "CLN3"), first.Source);
                Assert.Same(gene(form, "SBF"), first.Target);
                // shownetwork resets degrees to zero, then adds one per joined interaction, so
                // these counts come only from the edges kept
                Assert.Equal(2, gene(form, "CLN3").outdegree);
                Assert.Equal(2, gene(form, "SIC1").indegree);
                Assert.Equal(1, gene(form, "SIC1").outdegree);
                // width comes from MeasureString with the shared font, so the longer name gives
                // the wider box
                Assert.True(gene(form, "CDC20").width > gene(form, "SBF").width);
                Assert.All(form.vertices, v => Assert.Equal(Form1.font.Height, v.height));
            }
        }

        [Fact]
        public void NodeGroupDefinitionsAreRead()
        {
            string xml = "<GraphDataSet xmlns=\"http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd\"><DiF xmlns=\"\"><nodes>"
                + "<node_attributes><nodegroup_attribute><nodegroup name=\"kinase\"><color>red</color></nodegroup></nodegroup_attribute></node_attributes>"
                + "</nodes></DiF></GraphDataSet>";
            // read as File > Open network reads a file
            GraphDataSet data = (GraphDataSet)new XmlSerializer(typeof(GraphDataSet)).Deserialize(new StringReader(xml));
            Nodegroup group = data.Items[0].nodes.node_attributes.nodegroup_attribute.nodegroup;
            Assert.Equal("kinase", group.name);
            Assert.Equal("red", group.color);
        }

        [Fact]
        public void InteractionWithAnEndThatIsNoGeneIsLeftOut()
        {
            using (Form1 form = new Form1())
            {
                Vertex a = new Vertex { name = "A" };
                // no vertex is named B, so Target is null and the edge is dropped before either
                // degree changes, leaving outdegree 0
                form.shownetwork(new[] { a }, new[] { new Interaction { source = "A", target = "B" } });
                Assert.Empty(form.interactions);
                Assert.Equal(0, a.outdegree);
            }
        }

        private static void click(Form1 form, float X, float Y)
        {
            // the handler is internal and called directly; MouseEventArgs takes ints, so the float
            // positions are truncated
            form.drawingarea_MouseClick(null, new MouseEventArgs(MouseButtons.Left, 1, (int)X, (int)Y, 0));
        }

        [Fact]
        public void ClickSelectsTheGeneUnderItAndEmptySpaceClears()
        {
            using (Form1 form = new Form1())
            {
                form.opennetwork(sample);
                Vertex sbf = gene(form, "SBF");
                // the drawing area's offset is 20 while it is not scrolled
                click(form, 20 + sbf.x, 20 + sbf.y + 5);
                Assert.Same(sbf, form.selected);
                // when no vertex's isIn accepts the point, Array.Find returns null and selected is
                // cleared
                click(form, 5, 5);
                Assert.Null(form.selected);
                click(form, 20 + sbf.x, 20 + sbf.y + 5);
                // reopening runs shownetwork, which clears selected even though the click before
                // it chose SBF
                form.opennetwork(sample);
                Assert.Null(form.selected);
            }
        }

        private static bool found(Bitmap bitmap, int X, int fromY, int toY, Color color)
        {
            // compares ARGB values because Color equality also weighs the colour's name, which a
            // pixel read back never has
            return Enumerable.Range(fromY, toY - fromY + 1).Any(Y => bitmap.GetPixel(X, Y).ToArgb() == color.ToArgb());
        }

        [Fact]
        public void VerticalUpwardBarAndArrowHeadStandBelowTheTargetBox()
        {
            // the target's box spans y 50 to 65
            Vertex target = new Vertex { name = "T", x = 100, y = 50, width = 40, height = 15 };
            Vertex source = new Vertex { name = "S", x = 100, y = 200, width = 40, height = 15 };
            Interaction edge = new Interaction { Source = source, Target = target };
            using (Bitmap bitmap = new Bitmap(300, 300))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                // a zero offset makes box coordinates plain bitmap pixels
                edge.drawomniblock(g, 0, 0, "", 15);
                target.draw(g, 0, 0);
                // the bar is 12 px across, off the line, 10 px below the box
                Assert.True(found(bitmap, 96, 72, 78, Color.Black));

                g.Clear(Color.White);
                edge.drawphasearrows(g, 0, 0, "", 15);
                target.draw(g, 0, 0);
                // the head's base is 8 px below its tip at the box's bottom edge
                Assert.True(found(bitmap, 97, 66, 72, Color.Red));
            }
        }

        [Fact]
        public void ExpressionAveragesEachGeneAndNaNForNoValues()
        {
            string path = Path.GetTempFileName();
            // SIC1's line holds only its name, so its gene gets zero time points and no values
            File.WriteAllText(path, "CLN3\t1\t2\t6\nSIC1\n");
            using (Form1 form = new Form1())
            {
                // CLN3 averages (1 + 2 + 6) / 3 = 3, and a gene with no values is expected to give
                // NaN
                Assert.Equal("CLN3\t3\nSIC1\tNaN\n", form.readexpression(path));
            }
            File.Delete(path);
        }
    }
}
