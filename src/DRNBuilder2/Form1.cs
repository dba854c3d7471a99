using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DRNBuilder2
{
    /// <summary>
    /// The main window: a menu and a drawing area that shows the network that is open.
    /// </summary>
    public class Form1 : Form
    {
        // shared by the draw methods of Vertex
        public static SolidBrush whitebrush = new SolidBrush(Color.White);
        public static SolidBrush blackbrush = new SolidBrush(Color.Black);
        public static Pen bluepen = new Pen(Color.Blue);
        public static Font font = new Font("Tahoma", 9);

        // the network that is open, with its parts joined; null until one is opened
        public Vertex[] vertices;
        public Interaction[] interactions;

        // the vertex the user clicked, drawn yellow
        public Vertex selected;

        // space between the drawing area's edge and the network, and between arranged boxes
        private const int margin = 20;

        private Panel drawingarea = new Panel();

        public Form1()
        {
            this.Text = "DRNBuilder2";
            this.ClientSize = new Size(800, 600);

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add("Open &network...", null, this.opennetwork_Click);
            file.DropDownItems.Add("Open &expression data...", null, this.openexpression_Click);
            ToolStripMenuItem layout = new ToolStripMenuItem("&Layout");
            layout.DropDownItems.Add("&Arrange", null, this.arrange_Click);
            menu.Items.Add(file);
            menu.Items.Add(layout);

            this.drawingarea.Dock = DockStyle.Fill;
            this.drawingarea.BackColor = Color.White;
            this.drawingarea.AutoScroll = true;
            this.drawingarea.Paint += this.drawingarea_Paint;
            this.drawingarea.MouseClick += this.drawingarea_MouseClick;

            this.Controls.Add(this.drawingarea);
            this.Controls.Add(menu);
            this.MainMenuStrip = menu;
        }

        // offset of the network in the drawing area, moved by its scroll bars
        private int left
        {
            get
            {
                return this.drawingarea.AutoScrollPosition.X + margin;
            }
        }

        private int top
        {
            get
            {
                return this.drawingarea.AutoScrollPosition.Y + margin;
            }
        }

        private void opennetwork_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Network files (*.xml)|*.xml|All files (*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.opennetwork(dialog.FileName);
            }
        }

        private void openexpression_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Expression data (*.txt)|*.txt|All files (*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show(this, this.readexpression(dialog.FileName), "Average expression");
            }
        }

        private void arrange_Click(object sender, EventArgs e)
        {
            this.arrange();
        }

        // read a network file and show every vertex of every layer and every interaction of each DiF
        public void opennetwork(string path)
        {
            GraphDataSet data;
            using (FileStream stream = File.OpenRead(path))
            {
                data = (GraphDataSet)new XmlSerializer(typeof(GraphDataSet)).Deserialize(stream);
            }
            System.Collections.ArrayList nodes = new System.Collections.ArrayList();
            System.Collections.ArrayList edges = new System.Collections.ArrayList();
            foreach (DiF dif in data.Items ?? new DiF[0])
            {
                foreach (Vertices layer in dif.nodes?.vertices ?? new Vertices[0])
                {
                    nodes.AddRange(layer.vertex ?? new Vertex[0]);
                }
                edges.AddRange(dif.edges?.interactions?.interaction ?? new Interaction[0]);
            }
            this.shownetwork((Vertex[])nodes.ToArray(typeof(Vertex)), (Interaction[])edges.ToArray(typeof(Interaction)));
        }

        // join the parts: resolve the ends of each interaction by name, count the degrees from the
        // interactions and size each box to its name; an interaction whose ends are not both found
        // is left out, since its draw methods need both
        public void shownetwork(Vertex[] nodes, Interaction[] edges)
        {
            using (Graphics g = this.CreateGraphics())
            {
                foreach (Vertex v in nodes)
                {
                    v.indegree = 0;
                    v.outdegree = 0;
                    v.width = g.MeasureString(v.name, font).Width;
                    v.height = font.Height;
                }
            }
            System.Collections.ArrayList joined = new System.Collections.ArrayList();
            foreach (Interaction edge in edges)
            {
                edge.Source = Array.Find(nodes, v => v.name == edge.source);
                edge.Target = Array.Find(nodes, v => v.name == edge.target);
                if (edge.Source != null && edge.Target != null)
                {
                    edge.Source.outdegree++;
                    edge.Target.indegree++;
                    joined.Add(edge);
                }
            }
            this.vertices = nodes;
            this.interactions = (Interaction[])joined.ToArray(typeof(Interaction));
            this.selected = null;
            this.resizearea();
        }

        // lay the network out: the highest-degree vertex first, each vertex's neighbours on its
        // right, then the next part of the network not joined to the rest; then place the boxes
        // left to right in that order
        public void arrange()
        {
            if (this.vertices == null)
            {
                return;
            }
            System.Collections.ArrayList not_positioned = new System.Collections.ArrayList(this.vertices);
            not_positioned.Sort(new DegreeCompare());
            Positioning.position.Clear();
            while (not_positioned.Count > 0)
            {
                Vertex origin = (Vertex)not_positioned[not_positioned.Count - 1];
                not_positioned.Remove(origin);
                Positioning.position.Add(origin);
                new ExtendPositioning().running(new Vertex[] { origin }, this.interactions, not_positioned);
            }
            // one step fits the widest box, which is drawn 10 wider than its width, and the gap
            float step = 0;
            foreach (Vertex v in this.vertices)
            {
                step = Math.Max(step, v.width + 10 + margin);
            }
            for (int i = 0; i < Positioning.position.Count; i++)
            {
                ((Vertex)Positioning.position[i]).x = step / 2 + step * i;
            }
            this.resizearea();
        }

        // read expression data, one gene a line: its name, then its value at each time point, all
        // separated by tabs; gives a line for each gene with its name and average
        public string readexpression(string path)
        {
            string text = "";
            findregulations find = new findregulations();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                {
                    continue;
                }
                Genes gene = new Genes();
                gene.TimePoints = parts.Length - 1;
                gene.GeneValues = new string[gene.TimePoints];
                Array.Copy(parts, 1, gene.GeneValues, 0, gene.TimePoints);
                text += parts[0] + "\t" + find.cal_average(gene) + "\n";
            }
            return text;
        }

        // let the scroll bars reach every box, and repaint
        private void resizearea()
        {
            float right = 0;
            float bottom = 0;
            foreach (Vertex v in this.vertices)
            {
                right = Math.Max(right, v.x + v.width / 2 + 10);
                bottom = Math.Max(bottom, v.y + v.height);
            }
            this.drawingarea.AutoScrollMinSize = new Size((int)right + 2 * margin, (int)bottom + 2 * margin);
            this.drawingarea.Invalidate();
        }

        internal void drawingarea_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.vertices == null)
            {
                return;
            }
            this.selected = Array.Find(this.vertices, v => v.isIn(this.left, this.top, e.X, e.Y));
            this.drawingarea.Invalidate();
        }

        // interactions first, then the vertices over them
        private void drawingarea_Paint(object sender, PaintEventArgs e)
        {
            if (this.vertices == null)
            {
                return;
            }
            Graphics g = e.Graphics;
            // read once: the offset and the label gap are the same for every part
            float left = this.left;
            float top = this.top;
            int fontgap = font.Height;
            foreach (Interaction edge in this.interactions)
            {
                switch (edge.edgegroup)
                {
                    case "arrow": edge.drawarrow(g, left, top, edge.edgephase, fontgap); break;
                    case "block": edge.drawblock(g, left, top, edge.edgephase, fontgap); break;
                    case "omniarrow": edge.drawomniarrows(g, left, top, edge.edgephase, fontgap); break;
                    case "omniblock": edge.drawomniblock(g, left, top, edge.edgephase, fontgap); break;
                    case "phase": edge.drawphasearrows(g, left, top, edge.edgephase, fontgap); break;
                    default: edge.draw(g, left, top); break;
                }
            }
            foreach (Vertex v in this.vertices)
            {
                if (v == this.selected)
                {
                    v.drawyellow(g, left, top);
                    continue;
                }
                switch (v.shape)
                {
                    case "diamond": v.drawdiamond(g, left, top); break;
                    case "doublerectangle": v.drawDoubleRectangle(g, left, top); break;
                    case "boldborder": v.drawBoldBorder(g, left, top); break;
                    case "phase": v.drawphase(g, left, top); break;
                    default: v.draw(g, left, top); break;
                }
            }
        }
    }
}
