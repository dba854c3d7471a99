/*
 * Holds one directed edge between two vertices and renders it onto a GDI+ Graphics surface in one
 * of several styles. The source and target strings, plus the edgegroup and edgephase strings, are
 * read and written by XmlSerializer as attributes. The Vertex references Source and Target are
 * skipped by the serializer, so they must be set before any draw method runs; every draw method
 * reads their x, y, width and height. Each arrow or block method measures where Target lies from
 * Source, tests a fixed list of geometric cases, and draws a line, an end mark and the label text
 * for each case that holds. The left and top arguments shift every point, so one layout can be
 * drawn at any offset.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;

namespace DRNBuilder2
{

   

    /// <summary>
    /// XmlSerializer qualifies Interaction elements with the namespace in this attribute, so
    /// serialized data must use the same namespace to read back into this type.
    /// </summary>
    [XmlType(Namespace = "http://graphlab.example/hpid/WebInterViewerService/GraphDataSet.xsd")]
    public class Interaction
    {
        /// <summary>
        /// The four string fields are public and marked XmlAttribute, so XmlSerializer reads and
        /// writes each as an attribute of the element. A field left null is not written.
        /// </summary>
        [XmlAttribute]
        public string source;
        [XmlAttribute]
        public string target;
        [XmlAttribute]
        public string edgegroup;
        [XmlAttribute]
        public string edgephase;

        /// <summary>
        /// XmlSerializer ignores this field, so a freshly deserialized Interaction has a null
        /// Source until other code links it. Every draw method reads Source.x, Source.y and
        /// Source.height.
        /// </summary>
        [XmlIgnore]
        public Vertex Source;

        /// <summary>
        /// Also ignored by the serializer. Every method except draw reads Target.width and
        /// Target.height as well as its position.
        /// </summary>
        [XmlIgnore]
        public Vertex Target;
        
        /// <summary>
        /// Draws one black straight segment from the source's anchor to the target's anchor, with
        /// no arrowhead or label. Each anchor is (x + left, y + height/2 + top), so both ends sit
        /// at their vertex's mid-height.
        /// </summary>
        public void draw(Graphics g, float left, float top)
        {
            Pen p = new Pen(Color.Black);
            g.DrawLine(p, Source.x + left, Source.y + Source.height/2+ top, Target.x  + left, Target.y + Target.height/2 + top);            
            // The pen is created on each call and disposed here, so nothing is held between calls.
            p.Dispose();
        }
        /// <summary>
        /// Draws a right-angled (elbow) connector from the source anchor to an edge of the target
        /// box, with a filled triangle at the end and the text above the target. Each case below is
        /// a separate if, not else-if, so each case whose test holds draws its own path and label.
        /// Throughout, the target's left side is x − width/2, its right side x + width/2 + 10, its
        /// top y and its bottom y + height. The 8 px margins in the tests keep the path clear of
        /// the arrowhead's length.
        /// </summary>
        public void drawarrow(Graphics g, float left, float top,string text,int fontgap)
        {

            Pen p = new Pen(Color.Black);
            Font f = new Font("Tahoma", 9);
            
            SolidBrush b = new SolidBrush(Color.Black);
            // Every case starts here, at the same source anchor draw uses.
            PointF start = new PointF(Source.x + left, Source.y + Source.height / 2 + top);
            
            // A is the target box's height/width ratio. Comparing it with slope, the magnitude of
            // the centre-to-centre line's slope, picks the edge to aim for: steeper than A means
            // the top or bottom edge, shallower means a side.
            double A = Target.height / Target.width;
            // Math.Abs keeps alpha in [0, pi/2], so slope is never negative. The quadrant comes
            // only from the sign tests on x and y in each branch.
            double alpha = Math.Atan(Math.Abs(Target.y - Source.y) / Math.Abs(Target.x - Source.x));
            // For example, Source (0,100) and Target (100,0) give alpha = atan(100/100) = pi/4 and
            // slope 1. With Target 40 wide and 20 high, A = 0.5, so slope > A and only the
            // side-entry cases can match.
            float slope = (float)Math.Tan(alpha);
            // Steep, up and to the right, with the target's left side more than 8 px past the
            // source x. The path runs vertically to the target's mid-height, then horizontally
            // into its left side. Example: Source (0,100,h 20) and Target (100,0,w 40,h 20) with
            // left = top = 0 give start (0,110), inflection (0,10) and end (80,10).
            if (((Target.x - Source.x) > 8 + Target.width / 2) && (Target.y < Source.y) && (slope > A) )
            {
                PointF end = new PointF(Target.x + left - Target.width / 2, Target.y + top + Target.height / 2);
                PointF inflection = new PointF(start.X, end.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                // The triangle's tip is at end and its base is 8 px to the left, 12 px tall, so it
                // points right, along the final horizontal segment.
                PointF[] arrow = { end, new PointF(end.X - 8, end.Y - 6), new PointF(end.X - 8, end.Y + 6) };
                g.FillPolygon(b, arrow);
                // Each case puts the label 2 px right of Target.x and fontgap pixels above the
                // target's top, whatever edge the arrow enters.
                g.DrawString(text, f, b, Target.x + left+2, Target.y - fontgap + top);
            }

            // Shallow, up and to the right, with a vertical gap larger than 8 + height/2. The path
            // runs horizontally to Target.x, then vertically up to the target's bottom edge.
            if ((Target.x > Source.x) && ((Source.y - Target.y) > 8 + Target.height / 2) && (slope < A) )
            {
                PointF end = new PointF(Target.x + left, Target.y + top + Target.height);
                PointF inflection = new PointF(end.X, start.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                // The base is 8 px below the tip, so the triangle points up, into the bottom edge.
                PointF[] arrow = { end, new PointF(end.X - 6, end.Y + 8), new PointF(end.X + 6, end.Y + 8) };
                g.FillPolygon(b, arrow);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }

            // Shallow, down and to the right. The path runs horizontally, then down to the top
            // edge at Target.x. The >= and <= tests admit a target exactly above-left aligned
            // (Target.x == Source.x) or exactly on the A ratio.
            if ((Target.x >= Source.x) && ((Target.y - Source.y) >= (8 + Target.height / 2)) && (slope <= A) )
            {
                PointF end = new PointF(Target.x + left, Target.y + top);
                PointF inflection = new PointF(end.X, start.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                // The base is 8 px above the tip, so the triangle points down, into the top edge.
                PointF[] arrow = { end, new PointF(end.X - 6, end.Y - 8), new PointF(end.X + 6, end.Y - 8) };
                g.FillPolygon(b, arrow);
                g.DrawString(text, f, b, Target.x + left+2, Target.y - fontgap + top);
            }
            // Mirror of the first case for a target below: vertical to the target's mid-height,
            // then right into its left side.
            if ((Target.x - Source.x > 8 + Target.width / 2) && (Target.y > Source.y) && (slope > A) )
            {
                PointF end = new PointF(Target.x + left - Target.width / 2, Target.y + top + Target.height / 2);
                PointF inflection = new PointF(start.X, end.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                PointF[] arrow = { end, new PointF(end.X - 8, end.Y - 6), new PointF(end.X - 8, end.Y + 6) };
                g.FillPolygon(b, arrow);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            
            // Steep, down and to the left. The threshold is 18 + width/2, 10 more than the
            // rightward tests, which matches the extra 10 px in the right-side x. The path runs
            // vertically, then left into the right side.
            if ((Source.x - Target.x > 18 + Target.width / 2) && (Target.y > Source.y) && (slope > A) )
            {
                PointF end = new PointF(Target.x + left + Target.width / 2+10, Target.y + top + Target.height / 2);
                PointF inflection = new PointF(start.X, end.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                // The base is 8 px to the right of the tip, so the triangle points left, into the
                // right side.
                PointF[] arrow = { end, new PointF(end.X + 8, end.Y - 6), new PointF(end.X + 8, end.Y + 6) };
                g.FillPolygon(b, arrow);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            
            
            // Shallow, down and to the left. The path runs horizontally to Target.x + 10, then
            // down to the top edge. The +10 matches the leftward cases of the other methods.
            if ((Target.x <= Source.x) && (Target.y - Source.y >= 8 + Target.height / 2) && (slope <= A) )
            {
                PointF end = new PointF(Target.x + left+10, Target.y + top);
                PointF inflection = new PointF(end.X, start.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                PointF[] arrow = { end, new PointF(end.X - 6, end.Y - 8), new PointF(end.X + 6, end.Y - 8) };
                g.FillPolygon(b, arrow);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }

            // Shallow, up and to the left. The path runs horizontally to Target.x + 10, then up to
            // the bottom edge.
            if ((Target.x < Source.x) && ((Source.y - Target.y) >= (8 + Target.height / 2)) && (slope < A) )
            {
                PointF end = new PointF(Target.x + left+10, Target.y + top + Target.height);
                PointF inflection = new PointF(end.X, start.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                PointF[] arrow = { end, new PointF(end.X - 6, end.Y + 8), new PointF(end.X + 6, end.Y + 8) };
                g.FillPolygon(b, arrow);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Steep, up and to the left: vertical to the target's mid-height, then left into the
            // right side at x + width/2 + 10.
            if ((Source.x - Target.x > 18 + Target.width / 2) && (Target.y < Source.y) && (slope > A) )
            {
                PointF end = new PointF(Target.x + left+10+ Target.width / 2, Target.y + top + Target.height / 2);
                PointF inflection = new PointF(start.X, end.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                PointF[] arrow = { end, new PointF(end.X + 8, end.Y - 6), new PointF(end.X + 8, end.Y + 6) };
                g.FillPolygon(b, arrow);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Target above and roughly in line: the x offset lies from −width − 5 to 8 + width/2
            // inclusive. A single vertical segment runs up from start to the target's bottom edge.
            // The end takes Source.x, so the line stays vertical even when the target is shifted
            // sideways.
            if ((Target.x - Source.x >= -Target.width - 5) && (Target.x - Source.x <= 8 + Target.width / 2) && (Target.y < Source.y))
            {
                PointF end = new PointF(Source.x + left, Target.y + top + Target.height);
                g.DrawLine(p, start, end);
                PointF[] arrow = { end, new PointF(end.X+6,end.Y+8), new PointF(end.X-6,end.Y + 8) };
                g.FillPolygon(b, arrow);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Same band for a target below, drawn down to the top edge. These bounds are strict,
            // so an x offset exactly at −width − 5 or 8 + width/2 with the target below fails this
            // test.
            if ((Target.x - Source.x > (-Target.width - 5)) && (Target.x - Source.x < 8 + Target.width / 2) && (Target.y > Source.y))
            {
                PointF end = new PointF(Source.x + left, Target.y + top);
                g.DrawLine(p, start, end);

                PointF[] arrow = { end, new PointF(end.X+6,end.Y-8), new PointF(end.X-6,end.Y - 8) };
                g.FillPolygon(b, arrow);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // The y offset lies within height/2 + 8 of the source's y and the target is to the
            // right. A single horizontal segment at the source's mid-height runs to the target's
            // left side. The end's y comes from Source, so the line stays level.
            if (((Target.y - Source.y) >= (-Target.height / 2 - 8)) && ((Target.y - Source.y) <= (8 + Target.height / 2)) && (Source.x < Target.x))
            {
                PointF end = new PointF(Target.x + left - Target.width / 2, Source.y + top + Source.height / 2);
                g.DrawLine(p, start, end);
                PointF[] arrow = { end, new PointF(end.X-8,end.Y+6), new PointF(end.X-8,end.Y - 6) };
                g.FillPolygon(b, arrow);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Same band with the target to the left, ending at the right side, x + width/2 + 10,
            // with the triangle pointing left.
            if (((Target.y - Source.y) >= (-Target.height / 2 - 8)) && ((Target.y - Source.y) <= (8 + Target.height / 2)) && (Source.x > Target.x))
            {
                PointF end = new PointF(Target.x + left + Target.width / 2+10, Source.y + top + Source.height / 2);
                g.DrawLine(p, start, end);
                PointF[] arrow = { end, new PointF(end.X+8,end.Y+6), new PointF(end.X+8,end.Y - 6) };
                g.FillPolygon(b, arrow);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // The pen, font and brush are created per call and released together once every case
            // has been tested.
            p.Dispose();
            f.Dispose();
            b.Dispose();
        }

        /// <summary>
        /// Draws a single straight black line from the source anchor to the point where it meets
        /// the target box, then a triangle turned to the line's angle, then the label above the
        /// target. Unlike drawarrow, the end slides along the entered edge with the slope instead
        /// of sitting at a fixed point. The cases split by the direction of the target and whether
        /// slope is above or below A, which picks a top/bottom edge or a side.
        /// </summary>
        public void drawomniarrows(Graphics g, float left, float top, string text, int fontgap)
        {

            Pen p = new Pen(Color.Black);
            Font f = new Font("Tahoma", 9);
            SolidBrush b = new SolidBrush(Color.Black);
            PointF start = new PointF(Source.x + left, Source.y + Source.height / 2 + top);
            
            double A = Target.height / Target.width;
            double alpha = Math.Atan(Math.Abs(Target.y - Source.y) / Math.Abs(Target.x - Source.x));
            // c and s are the cosine and sine of the line's angle, both non-negative. The
            // arrowhead is built from them, so it turns with the line. At alpha = 0, c = 1 and s =
            // 0, and the triangle becomes the same axis-aligned 8 by 12 shape drawarrow uses.
            float c = (float)Math.Cos(alpha);
            float s = (float)Math.Sin(alpha);
            float slope = (float)Math.Tan(alpha);
            // Steep line up and to the right: the end lands on the target's bottom edge, Target.y
            // + height. It is offset left of centre by height/(2*slope). For example, height 20
            // and slope 2 give an offset of 5 px.
            if ((Target.x > Source.x) && (Target.y < Source.y) && (slope > A))
            {

                PointF end = new PointF(Target.x + left - Target.height / (2 * slope), (Target.y + top) + Target.height / 2 + Target.height / 2);
                g.DrawLine(p, start, end);

                // The tip is at end. The back corners are 8 px back along the line, (−8c, +8s) for
                // an upward-right line, and 6 px each way along its perpendicular, (∓6s, ∓6c). At
                // 45°, c = s ≈ 0.707, which gives corners near (end.X − 9.9, end.Y + 1.4) and
                // (end.X − 1.4, end.Y + 9.9).
                PointF[] arrow = { end, new PointF(end.X - 8 * c - 6 * s, end.Y + 8 * s - 6 * c), new PointF(end.X - 8 * c + 6 * s, end.Y + 8 * s + 6 * c) };
                g.FillPolygon(b, arrow);

                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            if ((Target.x > Source.x) && (Target.y < Source.y) && (slope < A))
            {

                // Shallow line up and to the right: the end lands on the left side, width*slope/2
                // below mid-height. For example, width 40 and slope 0.25 give 5 px.
                PointF end = new PointF(Target.x + left - Target.width / 2, (Target.y + top) + Target.height / 2 + Target.width*slope/2);
                g.DrawLine(p, start, end);

                PointF[] arrow = { end, new PointF(end.X - 8 * c - 6 * s, end.Y + 8 * s - 6 * c), new PointF(end.X - 8 * c + 6 * s, end.Y + 8 * s + 6 * c) };
                g.FillPolygon(b, arrow);

                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // The <= tests also take the flat case, Target.y == Source.y with slope 0, which ends
            // at the left side's mid-height.
            if ((Target.x >= Source.x) && (Target.y >= Source.y) && (slope <= A))
            {
                PointF end = new PointF(Target.x + left - Target.width / 2, (Target.y + top) + Target.height / 2 - Target.width*slope/2);
                g.DrawLine(p, start, end);

                // The line runs down-right here, so the sign of the s term on the back offset
                // flips. The corners lie at −8c in x and −8s in y from the tip, so the triangle
                // points down-right.
                PointF[] arrow = { end, new PointF(end.X - 8 * c + 6 * s, end.Y - 8 * s - 6 * c), new PointF(end.X - 8 * c - 6 * s, end.Y - 8 * s + 6 * c) };
                g.FillPolygon(b, arrow);

                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);

            }
            // Steep, down and to the right: the height/2 terms cancel, so the end sits on the top
            // edge, Target.y, offset left by height/(2*slope). Example: height 20 and slope 10/3
            // give an offset of 3 px.
            if ((Target.x > Source.x) && (Target.y > Source.y) && (slope > A))
            {
                PointF end = new PointF(Target.x + left - Target.height / (2 * slope), (Target.y + top) + Target.height / 2 - Target.height / 2);
                g.DrawLine(p, start, end);

                PointF[] arrow = { end, new PointF(end.X - 8 * c + 6 * s, end.Y - 8 * s - 6 * c), new PointF(end.X - 8 * c - 6 * s, end.Y - 8 * s + 6 * c) };
                g.FillPolygon(b, arrow);

                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Steep, down and to the left: the end is on the top edge, offset right by
            // height/(2*slope), plus the 10 px used for leftward ends.
            if ((Target.x < Source.x) && (Target.y > Source.y) && (slope > A))
            {
                PointF end = new PointF(Target.x + left + Target.height / (2 * slope) + 10, Target.y + top + Target.height / 2 - Target.height / 2);
                g.DrawLine(p, start, end);

                // The back offset is +8c in x because the line travels left, so the triangle
                // points left and down.
                PointF[] arrow = { end, new PointF(end.X + 8 * c - 6 * s, end.Y - 8 * s - 6 * c), new PointF(end.X + 8 * c + 6 * s, end.Y - 8 * s + 6 * c) };
                g.FillPolygon(b, arrow);

                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Shallow, down and to the left, including a level leftward line: the end is on the
            // right side at x + width/2 + 10, raised by width*slope/2 from mid-height.
            if ((Target.x <= Source.x) && (Target.y >= Source.y) && (slope <= A))
            {
                PointF end = new PointF(Target.x + left + Target.width / 2 + 10, Target.y + top + Target.height / 2 - Target.width*slope/2);
                g.DrawLine(p, start, end);

                PointF[] arrow = { end, new PointF(end.X + 8 * c - 6 * s, end.Y - 8 * s - 6 * c), new PointF(end.X + 8 * c + 6 * s, end.Y - 8 * s + 6 * c) };
                g.FillPolygon(b, arrow);

                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Shallow, up and to the left: the right side again, lowered by width*slope/2. For
            // example, width 40 and slope 0.25 give 5 px.
            if ((Target.x < Source.x) && (Target.y < Source.y) && (slope < A))
            {
                PointF end = new PointF(Target.x + left + Target.width / 2 + 10, Target.y + top + Target.height / 2 + Target.width*slope/2);
                g.DrawLine(p, start, end);

                PointF[] arrow = { end, new PointF(end.X + 8 * c + 6 * s, end.Y + 8 * s - 6 * c), new PointF(end.X + 8 * c - 6 * s, end.Y + 8 * s + 6 * c) };
                g.FillPolygon(b, arrow);

                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Steep, up and to the left: the end is on the bottom edge, shifted right by
            // height/(2*slope) + 10.
            if ((Target.x < Source.x) && (Target.y < Source.y) && (slope > A))
            {
                PointF end = new PointF(Target.x + left + Target.height / (2 * slope) + 10, Target.y + top + Target.height / 2 + Target.height / 2);
                g.DrawLine(p, start, end);

                PointF[] arrow = { end, new PointF(end.X + 8 * c + 6 * s, end.Y + 8 * s - 6 * c), new PointF(end.X + 8 * c - 6 * s, end.Y + 8 * s + 6 * c) };
                g.FillPolygon(b, arrow);

                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // The x values are equal, so the end sits straight above at the target's bottom edge.
            // The triangle uses fixed axis-aligned corners instead of c and s.
            if ((Target.x == Source.x) && (Target.y < Source.y))
            {
                PointF end = new PointF(Target.x + left, Target.y + top + Target.height);
                g.DrawLine(p, start, end);
                PointF[] arrow = { end, new PointF(end.X + 6, end.Y + 8), new PointF(end.X - 6, end.Y + 8) };
                g.FillPolygon(b, arrow);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Straight below: the line ends at the top edge and the fixed triangle points down.
            if ((Target.x == Source.x) && (Target.y > Source.y))
            {
                PointF end = new PointF(Target.x + left, Target.y + top);
                g.DrawLine(p, start, end);

                PointF[] arrow = { end, new PointF(end.X + 6, end.Y - 8), new PointF(end.X - 6, end.Y - 8) };
                g.FillPolygon(b, arrow);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
           
            // Released once every case has been tested. Each call creates fresh objects.
            p.Dispose();
            f.Dispose();
            b.Dispose();
        }

        /// <summary>
        /// Draws the same straight-line cases, end points and rotated triangles as drawomniarrows,
        /// but the line is red and dashed, and the triangle and label are red. A change to the
        /// geometry of one of the two methods needs the same change in the other to keep them
        /// aligned.
        /// </summary>
        public void drawphasearrows(Graphics g, float left, float top, string text, int fontgap)
        {  
               

                // r only supplies the pen's colour. b, a separate red brush, fills the triangles
                // and draws the text, and both are disposed at the end.
                SolidBrush r=new SolidBrush(Color.Red);
                Pen p = new Pen(r,1f);
                // Only the connecting line is dashed. FillPolygon and DrawString use the brush, so
                // the triangle and text stay solid.
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                Font f = new Font("Tahoma", 9);
                SolidBrush b = new SolidBrush(Color.Red);
                PointF start = new PointF(Source.x + left, Source.y + Source.height / 2 + top);

                double A = Target.height / Target.width;
                double alpha = Math.Atan(Math.Abs(Target.y - Source.y) / Math.Abs(Target.x - Source.x));
                float c = (float)Math.Cos(alpha);
                float s = (float)Math.Sin(alpha);
                float slope = (float)Math.Tan(alpha);

                // Steep, up and to the right: the end is on the bottom edge, offset left by
                // height/(2*slope), as in drawomniarrows.
                if ((Target.x > Source.x) && (Target.y < Source.y) && (slope > A))
                {

                    PointF end = new PointF(Target.x + left - Target.height / (2 * slope), (Target.y + top) + Target.height / 2 + Target.height/2);
                    g.DrawLine(p, start, end);

                    PointF[] arrow = { end, new PointF(end.X - 8 * c - 6 * s, end.Y + 8 * s - 6 * c), new PointF(end.X - 8 * c + 6 * s, end.Y + 8 * s + 6 * c) };
                    g.FillPolygon(b, arrow);

                    g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
                }
                if ((Target.x > Source.x) && (Target.y < Source.y) && (slope < A))
                {

                    PointF end = new PointF(Target.x + left - Target.width / 2, (Target.y + top) + Target.height / 2 + Target.width*slope/2);
                    g.DrawLine(p, start, end);

                    PointF[] arrow = { end, new PointF(end.X - 8 * c - 6 * s, end.Y + 8 * s - 6 * c), new PointF(end.X - 8 * c + 6 * s, end.Y + 8 * s + 6 * c) };
                    g.FillPolygon(b, arrow);

                    g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
                }
                // The <= tests take the level rightward line, which ends at the left side's
                // mid-height.
                if ((Target.x >= Source.x) && (Target.y >= Source.y) && (slope <= A))
                {
                    PointF end = new PointF(Target.x + left - Target.width / 2, (Target.y + top) + Target.height / 2 - Target.width*slope/2);
                    g.DrawLine(p, start, end);

                    PointF[] arrow = { end, new PointF(end.X - 8 * c + 6 * s, end.Y - 8 * s - 6 * c), new PointF(end.X - 8 * c - 6 * s, end.Y - 8 * s + 6 * c) };
                    g.FillPolygon(b, arrow);

                    g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);

                }
                // Steep, down and to the right: the cancelling height/2 terms put the end on the
                // top edge.
                if ((Target.x > Source.x) && (Target.y > Source.y) && (slope > A))
                {
                    PointF end = new PointF(Target.x + left - Target.height / (2 * slope), (Target.y + top) + Target.height / 2 - Target.height / 2);
                    g.DrawLine(p, start, end);

                    PointF[] arrow = { end, new PointF(end.X - 8 * c + 6 * s, end.Y - 8 * s - 6 * c), new PointF(end.X - 8 * c - 6 * s, end.Y - 8 * s + 6 * c) };
                    g.FillPolygon(b, arrow);

                    g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
                }
                // Steep, down and to the left: the top edge, shifted right by height/(2*slope) +
                // 10.
                if ((Target.x < Source.x) && (Target.y > Source.y) && (slope > A))
                {
                    PointF end = new PointF(Target.x + left + Target.height / (2 * slope) + 10, Target.y + top + Target.height / 2 - Target.height / 2);
                    g.DrawLine(p, start, end);

                    PointF[] arrow = { end, new PointF(end.X + 8 * c - 6 * s, end.Y - 8 * s - 6 * c), new PointF(end.X + 8 * c + 6 * s, end.Y - 8 * s + 6 * c) };
                    g.FillPolygon(b, arrow);

                    g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
                }
                // Shallow, down and to the left, including level: the right side at x + width/2 +
                // 10.
                if ((Target.x <= Source.x) && (Target.y >= Source.y) && (slope <= A))
                {
                    PointF end = new PointF(Target.x + left + Target.width / 2 + 10, Target.y + top + Target.height / 2 - Target.width*slope/2);
                    g.DrawLine(p, start, end);

                    PointF[] arrow = { end, new PointF(end.X + 8 * c - 6 * s, end.Y - 8 * s - 6 * c), new PointF(end.X + 8 * c + 6 * s, end.Y - 8 * s + 6 * c) };
                    g.FillPolygon(b, arrow);

                    g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
                }
                // Shallow, up and to the left: the right side, width*slope/2 below mid-height.
                if ((Target.x < Source.x) && (Target.y < Source.y) && (slope < A))
                {
                    PointF end = new PointF(Target.x + left + Target.width / 2 + 10, Target.y + top + Target.height / 2 + Target.width*slope/2);
                    g.DrawLine(p, start, end);

                    PointF[] arrow = { end, new PointF(end.X + 8 * c + 6 * s, end.Y + 8 * s - 6 * c), new PointF(end.X + 8 * c - 6 * s, end.Y + 8 * s + 6 * c) };
                    g.FillPolygon(b, arrow);

                    g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
                }
                // Steep, up and to the left: the bottom edge, shifted right by height/(2*slope) +
                // 10.
                if ((Target.x < Source.x) && (Target.y < Source.y) && (slope > A))
                {
                    PointF end = new PointF(Target.x + left + Target.height / (2 * slope) + 10, Target.y + top + Target.height / 2 + Target.height / 2);
                    g.DrawLine(p, start, end);

                    PointF[] arrow = { end, new PointF(end.X + 8 * c + 6 * s, end.Y + 8 * s - 6 * c), new PointF(end.X + 8 * c - 6 * s, end.Y + 8 * s + 6 * c) };
                    g.FillPolygon(b, arrow);

                    g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
                }
                if ((Target.x == Source.x) && (Target.y < Source.y))
                {
                    // Like the black variant, the vertical-upward phase arrow ends at the
                    // target's bottom edge.
                    PointF end = new PointF(Target.x + left, Target.y + top + Target.height);
                    g.DrawLine(p, start, end);
                    PointF[] arrow = { end, new PointF(end.X + 6, end.Y + 8), new PointF(end.X - 6, end.Y + 8) };
                    g.FillPolygon(b, arrow);
                    g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
                }
                // Straight below: the end is at the top edge and the fixed triangle points down.
                if ((Target.x == Source.x) && (Target.y > Source.y))
                {
                    PointF end = new PointF(Target.x + left, Target.y + top);
                    g.DrawLine(p, start, end);

                    PointF[] arrow = { end, new PointF(end.X + 6, end.Y - 8), new PointF(end.X - 6, end.Y - 8) };
                    g.FillPolygon(b, arrow);
                    g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
                }
           
                // r and b are separate brushes, so each is disposed after the pen built from r.
                r.Dispose();
                p.Dispose();
                f.Dispose();
                b.Dispose();
        }

        /// <summary>
        /// Draws drawarrow's elbow connectors, but each path stops 9 px short of the target edge.
        /// It ends in a 12 px bar, 2 px thick and perpendicular to the last segment, not a
        /// triangle. The margins in the tests are 9 instead of 8, so the 9 px gap always fits
        /// before the box. The case list and its independent ifs follow drawarrow one for one.
        /// </summary>
        public void drawblock(Graphics g, float left, float top, string text, int fontgap)
        {

            Pen p = new Pen(Color.Black);
            Font f = new Font("Tahoma", 9);
          
            SolidBrush b = new SolidBrush(Color.Black);
            // p2 is a 2 px pen built from the black brush b, for the end bar. The thin pen p draws
            // the connector.
            Pen p2 = new Pen(b, 2f);
            PointF start = new PointF(Source.x + left, Source.y + Source.height / 2 + top);
         
            double A = Target.height / Target.width;
            double alpha = Math.Atan(Math.Abs(Target.y - Source.y) / Math.Abs(Target.x - Source.x));
            float slope = (float)Math.Tan(alpha);
            // Steep, up and to the right: vertical, then horizontal, stopping 9 px left of the
            // left side. Example: Source (0,100,h 20) and Target (100,0,w 40,h 20) give end
            // (71,10), and the bar runs from (71,4) to (71,16).
            if (((Target.x - Source.x) > 9 + Target.width / 2) && (Target.y < Source.y) && (slope > A))
            {
                PointF end = new PointF(Target.x + left - Target.width / 2 - 9, Target.y + top + Target.height / 2);
                PointF inflection = new PointF(start.X, end.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                // The final segment is horizontal here, so the bar is vertical, 6 px above and
                // below the end.
                PointF[] arrow = { new PointF(end.X, end.Y - 6), new PointF(end.X, end.Y + 6) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }

            // Shallow, up and to the right: horizontal, then up to 9 px below the bottom edge. The
            // bar is horizontal across the vertical segment.
            if ((Target.x > Source.x) && ((Source.y - Target.y) > 9 + Target.height / 2) && (slope < A))
            {
                PointF end = new PointF(Target.x + left, Target.y + top + Target.height + 9);
                PointF inflection = new PointF(end.X, start.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                PointF[] arrow = { new PointF(end.X - 6, end.Y), new PointF(end.X + 6, end.Y) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }

            // Shallow, down and to the right: horizontal, then down to 9 px above the top edge.
            if ((Target.x >= Source.x) && ((Target.y - Source.y) >= (9 + Target.height / 2)) && (slope <= A))
            {
                PointF end = new PointF(Target.x + left, Target.y + top - 9);
                PointF inflection = new PointF(end.X, start.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                PointF[] arrow = { new PointF(end.X + 6, end.Y), new PointF(end.X - 6, end.Y) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Steep, down and to the right: vertical, then right to 9 px before the left side.
            if ((Target.x - Source.x > 9 + Target.width / 2) && (Target.y > Source.y) && (slope > A))
            {
                PointF end = new PointF(Target.x + left - Target.width / 2 - 9, Target.y + top + Target.height / 2);
                PointF inflection = new PointF(start.X, end.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                PointF[] arrow = { new PointF(end.X, end.Y - 6), new PointF(end.X, end.Y + 6) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }

            // The threshold of 19 + width/2 is 10 px for the right-side offset plus the 9 px gap.
            // The end is 9 px beyond x + width/2 + 10.
            if ((Source.x - Target.x > 19 + Target.width / 2) && (Target.y > Source.y) && (slope > A))
            {
                PointF end = new PointF(Target.x + left + Target.width / 2 + 10 + 9, Target.y + top + Target.height / 2);
                PointF inflection = new PointF(start.X, end.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                PointF[] arrow = { new PointF(end.X, end.Y - 6), new PointF(end.X, end.Y + 6) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }


            // Shallow, down and to the left: horizontal to Target.x + 10, then down to 9 px above
            // the top edge.
            if ((Target.x <= Source.x) && (Target.y - Source.y >= 9 + Target.height / 2) && (slope <= A))
            {
                PointF end = new PointF(Target.x + left + 10, Target.y + top - 9);
                PointF inflection = new PointF(end.X, start.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                PointF[] arrow = { new PointF(end.X - 6, end.Y), new PointF(end.X + 6, end.Y) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }

            // Shallow, up and to the left: horizontal to Target.x + 10, then up to 9 px below the
            // bottom edge.
            if ((Target.x < Source.x) && ((Source.y - Target.y) >= (9 + Target.height / 2)) && (slope < A))
            {
                PointF end = new PointF(Target.x + left + 10, Target.y + top + Target.height + 9);
                PointF inflection = new PointF(end.X, start.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                PointF[] arrow = { new PointF(end.X - 6, end.Y), new PointF(end.X + 6, end.Y) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Steep, up and to the left: vertical, then left to 9 px beyond the right side.
            if ((Source.x - Target.x > 19 + Target.width / 2) && (Target.y < Source.y) && (slope > A))
            {
                PointF end = new PointF(Target.x + left + 10 + Target.width / 2 + 9, Target.y + top + Target.height / 2);
                PointF inflection = new PointF(start.X, end.Y);
                g.DrawLine(p, start, inflection);
                g.DrawLine(p, inflection, end);
                PointF[] arrow = { new PointF(end.X, end.Y - 6), new PointF(end.X, end.Y + 6) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Target above within the vertical band, up to 9 + width/2 to the right. A single
            // vertical line at Source.x stops 9 px below the bottom edge.
            if ((Target.x - Source.x >= -Target.width - 5) && (Target.x - Source.x <= 9 + Target.width / 2) && (Target.y < Source.y))
            {
                PointF end = new PointF(Source.x + left, Target.y + top + Target.height + 9);
                g.DrawLine(p, start, end);
                PointF[] arrow = { new PointF(end.X + 6, end.Y), new PointF(end.X - 6, end.Y) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Target below, in the same band as above. Here both bounds are inclusive, and the
            // line stops 9 px above the top edge.
            if ((Target.x - Source.x >= -Target.width - 5) && (Target.x - Source.x <= 9 + Target.width / 2) && (Target.y > Source.y))
            {
                PointF end = new PointF(Source.x + left, Target.y + top - 9);
                g.DrawLine(p, start, end);

                PointF[] arrow = { new PointF(end.X + 6, end.Y), new PointF(end.X - 6, end.Y) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Horizontal band, target to the right: a level line at the source's mid-height stops
            // 9 px before the left side.
            if (((Target.y - Source.y) >= (-Target.height / 2 - 9)) && ((Target.y - Source.y) <= (9 + Target.height / 2)) && (Source.x < Target.x))
            {
                PointF end = new PointF(Target.x + left - Target.width / 2 - 9, Source.y + top + Source.height / 2);
                g.DrawLine(p, start, end);
                PointF[] arrow = { new PointF(end.X, end.Y + 6), new PointF(end.X, end.Y - 6) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Horizontal band, target to the left: the line stops 9 px beyond x + width/2 + 10.
            if (((Target.y - Source.y) >= (-Target.height / 2 - 9)) && ((Target.y - Source.y) <= (9 + Target.height / 2)) && (Source.x > Target.x))
            {
                PointF end = new PointF(Target.x + left + Target.width / 2 + 10 + 9, Source.y + top + Source.height / 2);
                g.DrawLine(p, start, end);
                PointF[] arrow = { new PointF(end.X, end.Y + 6), new PointF(end.X, end.Y - 6) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // p2 was built from b, so both are disposed here along with p and f.
            p.Dispose();
            p2.Dispose();
            f.Dispose();
            b.Dispose();
        }

        /// <summary>
        /// Draws a straight black line from the source anchor that stops 10 px off the middle of a
        /// target edge, then a 2 px bar across it. Unlike drawomniarrows, the end point is not
        /// moved along the edge by the slope, and the bar stays horizontal or vertical. The label
        /// moves with the case: below the top when the line enters from below, and beside the box
        /// when it enters a side.
        /// </summary>
        public void drawomniblock(Graphics g, float left, float top, string text, int fontgap)
        {

            Pen p = new Pen(Color.Black);
            Font f = new Font("Tahoma", 9);
            SolidBrush b = new SolidBrush(Color.Black);
            // The bar pen is 2 px wide and built from the same black brush as the text.
            Pen p2 = new Pen(b, 2f);
            PointF start = new PointF(Source.x + left, Source.y + Source.height / 2 + top);
            
            double A = Target.height / Target.width;
            double alpha = Math.Atan(Math.Abs(Target.y - Source.y) / Math.Abs(Target.x - Source.x));
            float slope = (float)Math.Tan(alpha);
            // Steep, up and to the right: the end is 10 px below the bottom edge at Target.x. The
            // label goes at Target.y + fontgap, inside the box's height instead of above it.
            if ((Target.x > Source.x) && (Target.y < Source.y) && (slope > A))
            {
                PointF end = new PointF(Target.x + left, (Target.y + top) + Target.height + 10);
                g.DrawLine(p, start, end);

                PointF[] arrow = { new PointF(end.X - 6, end.Y), new PointF(end.X + 6, end.Y) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y + fontgap + top);
            }
            // Shallow, up and to the right: the end is 10 px left of the left side at mid-height.
            // The label sits left of that side, starting at x − width/2 − fontgap, lowered by
            // fontgap/2. Example: Target (100,0,w 40) and fontgap 12 give end x 70 and label
            // (68,6).
            if ((Target.x > Source.x) && (Target.y < Source.y) && (slope < A))
            {
                PointF end = new PointF(Target.x + left - 10 - Target.width / 2, (Target.y + top) + Target.height / 2);
                g.DrawLine(p, start, end);

                PointF[] arrow = { new PointF(end.X, end.Y + 6), new PointF(end.X, end.Y - 6) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left - Target.width / 2 - fontgap, Target.y + fontgap / 2 + top);
            }
            // Shallow, down and to the right, including level: the same end as the case above, but
            // the label is raised by fontgap/2.
            if ((Target.x >= Source.x) && (Target.y >= Source.y) && (slope <= A))
            {
                PointF end = new PointF(Target.x + left - 10 - Target.width / 2, (Target.y + top) + Target.height / 2);
                g.DrawLine(p, start, end);

                PointF[] arrow = { new PointF(end.X, end.Y + 6), new PointF(end.X, end.Y - 6) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left - Target.width / 2 - fontgap, Target.y - fontgap / 2 + top);

            }
            // Steep, down and to the right: the end is 10 px above the top edge at Target.x. The
            // bar is horizontal.
            if ((Target.x > Source.x) && (Target.y > Source.y) && (slope > A))
            {
                PointF end = new PointF(Target.x + left, Target.y + top - 10);
                g.DrawLine(p, start, end);

                PointF[] arrow = { new PointF(end.X - 6, end.Y), new PointF(end.X + 6, end.Y) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Steep, down and to the left: the end is also 10 px above the top edge at Target.x,
            // with no +10 shift in x.
            if ((Target.x < Source.x) && (Target.y > Source.y) && (slope > A))
            {
                PointF end = new PointF(Target.x + left, Target.y + top - 10);
                g.DrawLine(p, start, end);

                PointF[] arrow = { new PointF(end.X - 6, end.Y), new PointF(end.X + 6, end.Y) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Shallow, down and to the left, including level: the end is 10 px beyond the right
            // side, at x + width/2 + 20. The label sits right of the box, starting at x + width/2
            // + fontgap.
            if ((Target.x <= Source.x) && (Target.y >= Source.y) && (slope <= A))
            {
                PointF end = new PointF(Target.x + left + 10 + Target.width / 2 + 10, Target.y + top + Target.height / 2);
                g.DrawLine(p, start, end);

                PointF[] arrow = { new PointF(end.X, end.Y + 6), new PointF(end.X, end.Y - 6) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + Target.width / 2 + fontgap, Target.y - fontgap / 2 + top);
            }
            // Shallow, up and to the left: the same right-side end and label as the case above.
            if ((Target.x < Source.x) && (Target.y < Source.y) && (slope < A))
            {
                PointF end = new PointF(Target.x + left + 10 + Target.width / 2 + 10, Target.y + top + Target.height / 2);
                g.DrawLine(p, start, end);

                PointF[] arrow = { new PointF(end.X, end.Y + 6), new PointF(end.X, end.Y - 6) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + Target.width / 2 + fontgap, Target.y - fontgap / 2 + top);
            }
            // Steep, up and to the left: 10 px below the bottom edge at Target.x + 10, with the
            // label inside the box's height.
            if ((Target.x < Source.x) && (Target.y < Source.y) && (slope > A))
            {
                PointF end = new PointF(Target.x + left + 10, Target.y + top + 10 + Target.height);
                g.DrawLine(p, start, end);

                PointF[] arrow = { new PointF(end.X - 6, end.Y), new PointF(end.X + 6, end.Y) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y + fontgap + top);
            }
            if ((Target.x == Source.x) && (Target.y < Source.y))
            {
                // Vertical upward case: the end is 10 px below the target's bottom edge, like the
                // other upward cases, so the box does not hide the bar.
                PointF end = new PointF(Target.x + left, Target.y + top + Target.height + 10);
                g.DrawLine(p, start, end);

                PointF[] arrow = { new PointF(end.X - 6, end.Y), new PointF(end.X + 6, end.Y) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }
            // Straight below: 10 px above the top edge, with a horizontal bar and the label above
            // the box.
            if ((Target.x == Source.x) && (Target.y > Source.y))
            {
                PointF end = new PointF(Target.x + left, Target.y + top - 10);
                g.DrawLine(p, start, end);

                PointF[] arrow = { new PointF(end.X - 6, end.Y), new PointF(end.X + 6, end.Y) };
                g.DrawLine(p2, arrow[0], arrow[1]);
                g.DrawString(text, f, b, Target.x + left + 2, Target.y - fontgap + top);
            }

            // Both pens, the font and the brush are released together once every case has been
            // tested.
            p.Dispose();
            p2.Dispose();
            f.Dispose();
            b.Dispose();
        }

    }
}
