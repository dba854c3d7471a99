/*
 * Vertex is one graph node that maps to a vertex element of the GraphDataSet schema and also
 * hit-tests and draws itself with GDI+. Its x is the horizontal center and its y the top edge of
 * the node's box, both offset by a caller-supplied left/top origin, while width and height are
 * runtime-only sizes left out of the XML. isIn and every draw method compute the same left edge,
 * left + x - width / 2, so hit testing and drawing share one origin. Drawing uses shared static
 * brushes, a pen and a font on Form1, and only disposes the objects it creates itself.
 */
using DRNBuilder2;
using System.Drawing;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace DRNBuilder2
{
/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
public class Vertex {

    private Values valuesField;

    private string nameField;

    private string labelcolorField;

    private string shapeField;

    private string colorField;

    private string nodegroupField;

    private string nodephaseField;

    /// <summary>
    /// x, y and z are read as float attributes; z is not used by isIn or by any draw method.
    /// </summary>
    private float xField;

    private float yField;

    private float zField;

    /// <summary>
    /// width and height are not read from XML, so they stay 0 until other code sets them; with both
    /// at 0, isIn matches only the single point X = left + x, Y = top + y.
    /// </summary>
    [XmlIgnore]
    public float width = 0;

    [XmlIgnore]
    public float height = 0;

    /// <summary>
    /// indegree, outdegree and p1 through p8 are public fields without XmlIgnore, so XmlSerializer
    /// also writes them as child elements and reads them back.
    /// </summary>
    public int indegree = 0;
    public int outdegree = 0;

    public int p1 = 0;
    public int p2 = 0;
    public int p3 = 0;
    public int p4 = 0;
    public int p5 = 0;
    public int p6 = 0;
    public int p7 = 0;
    public int p8 = 0;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Values values
    {
        get
        {
            return this.valuesField;
        }
        set
        {
            this.valuesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name
    {
        get
        {
            return this.nameField;
        }
        set
        {
            this.nameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string labelcolor
    {
        get
        {
            return this.labelcolorField;
        }
        set
        {
            this.labelcolorField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string shape
    {
        get
        {
            return this.shapeField;
        }
        set
        {
            this.shapeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string color
    {
        get
        {
            return this.colorField;
        }
        set
        {
            this.colorField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string nodegroup
    {
        get
        {
            return this.nodegroupField;
        }
        set
        {
            this.nodegroupField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string nodephase
    {
        get
        {
            return this.nodephaseField;
        }
        set
        {
            this.nodephaseField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public float x
    {
        get
        {
            return this.xField;
        }
        set
        {
            this.xField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public float y
    {
        get
        {
            return this.yField;
        }
        set
        {
            this.yField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public float z
    {
        get
        {
            return this.zField;
        }
        set
        {
            this.zField = value;
        }
    }

    /// <summary>
    /// The int arguments are promoted to float. Worked case: left 10, top 20, x 100, y 50, width
    /// 40, height 16 gives a box from X 90 to 130 and Y 70 to 86; the point (95, 75) gives x0 = 5
    /// and y0 = 5, so the result is true. All four edges count as inside.
    /// </summary>
    public bool isIn(int left, int top, int X, int Y)
    {
        float x0 = X - (left + x - width / 2);
        float y0 = Y - (top + y);

        if (x0 < 0) return false;
        if (x0 > width) return false;

        if (y0 < 0) return false;
        if (y0 > height) return false;

        return true;
    }

    public void draw(Graphics g, float left, float top)
    {
        float X = left + x - width / 2;

        // The box is drawn 10 units wider than width, extending to the right, and the name starts
        // 2 units in from the left edge at the box's top.
        g.FillRectangle(Form1.whitebrush, X, top + y, width + 10, height);
        g.DrawRectangle(Form1.bluepen, X, top + y, width + 10, height);
        
        g.DrawString(name, Form1.font, Form1.blackbrush, X + 2, top + y);
    }

    public void drawphase(Graphics g, float left, float top)
    {
        float X = left + x - width / 2;

        // Only the name is drawn, with no fill or border, so whatever is already on the surface
        // shows around the text.
        g.DrawString(name, Form1.font, Form1.blackbrush, X + 2, top + y);
    }

    public void drawyellow(Graphics g, float left, float top)
    {
        float X = left + x - width / 2;

        // The brush is created for each call and disposed below, unlike the shared Form1
        // resources, which this method leaves open.
        SolidBrush b = new SolidBrush(Color.Yellow);

        g.FillRectangle(b, X, top + y, width + 10, height);
        g.DrawRectangle(Form1.bluepen, X, top + y, width + 10, height);

        g.DrawString(name, Form1.font, Form1.blackbrush, X + 2, top + y);
        b.Dispose();
    }


    public void drawdiamond(Graphics g, float left, float top)
    {
        float X = left + x - width / 2;

        // The ellipse uses width, not width + 10, so it is 10 units narrower than the rectangle
        // shapes at the same position.
        g.FillEllipse(Form1.whitebrush, X, top + y, width, height);
        g.DrawEllipse(Form1.bluepen, X, top + y, width, height);

        g.DrawString(name, Form1.font, Form1.blackbrush, X + 2, top + y);
    }

    public void drawDoubleRectangle(Graphics g, float left, float top)
    {
        float X = left + x - width / 2;

        Pen p = new Pen(Color.Red);

        g.FillRectangle(Form1.whitebrush, X, top + y, width + 10, height);
        g.DrawRectangle(p, X, top + y, width + 10, height);
        // The outer rectangle grows by 2 on each side; with X 90, top + y 70, width 40 and height
        // 16, the inner box is at (90, 70) sized 50 by 16 and the outer box at (88, 68) sized 54
        // by 20.
        g.DrawRectangle(p, X - 2, (top + y) - 2, width + 10 + 4, height + 4); // draw the double rectangle
        
        g.DrawString(name, Form1.font, Form1.blackbrush, X + 2, top + y);
        p.Dispose();
    }

    public void drawBoldBorder(Graphics g, float left, float top)
    {
        float X = left + x - width / 2;

        Color lightGreen = Color.FromArgb(155, 187, 89);

        // The 2-wide pen draws a thicker border than the shared pen, and it is disposed after the
        // name is drawn.
        Pen p = new Pen(lightGreen, 2);

        g.FillRectangle(Form1.whitebrush, X, top + y, width + 10, height);
        g.DrawRectangle(p, X, top + y, width + 10, height);
        g.DrawString(name, Form1.font, Form1.blackbrush, X + 2, top + y);
        p.Dispose();
    }
}
}
