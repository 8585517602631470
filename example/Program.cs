/*
 * Rotates one arrow polygon about the centre of a 16-pixel image in 90-degree steps, and shows the
 * four images, with text items, in an ImageCombo on a form.
 */
using System.Drawing;
using System.Windows.Forms;
using Zoom;

/// <summary>
/// A Form with one ImageCombo whose arrows are turned by Zoom.Transformation
/// </summary>
static class Program
{
  static void Main()
  {
    ImageCombo combo = new ImageCombo();
    combo.Width = 200;
    PointF[] arrow = { new PointF(2, 5), new PointF(9, 5), new PointF(9, 2), new PointF(14, 8), new PointF(9, 14), new PointF(9, 11), new PointF(2, 11) };
    string[] names = { "Right", "Down", "Left", "Up" };
    for (int i = 0; i < 4; i++)
    {
      Transformation t = new Transformation();
      // Each 90-degree step turns clockwise on screen because y grows downward: at i = 1 the tip
      // (14, 8) maps to (8, 14), so the arrow points down, as its name says.
      t.RotZ(new PointF(8, 8), 90 * i);
      PointF[] points = new PointF[arrow.Length];
      for (int j = 0; j < arrow.Length; j++) t.SetPoint(arrow[j], ref points[j]);
      Bitmap image = new Bitmap(16, 16);
      using (Graphics g = Graphics.FromImage(image)) g.FillPolygon(Brushes.DarkBlue, points);
      // Image i and item i are added together, so each item's ImageIndex names its own arrow.
      combo.ImageList.Images.Add(image);
      combo.Items.Add(new ImageComboItem(names[i], i));
    }
    ((ImageComboItem)combo.Items[1]).Mark = true;
    ((ImageComboItem)combo.Items[2]).ForeColor = Color.Red;
    combo.Items.Add(new ImageComboItem("Text only", -1));
    combo.Items.Add("Plain string");
    Form form = new Form();
    form.Text = "ImageCombo";
    form.Controls.Add(combo);
    Application.Run(form);
  }
}
