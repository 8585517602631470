/*
 * Checks how ImageCombo draws items by rendering one item into a 120 by 24 bitmap and counting
 * pixels of a colour in column ranges. An 8-pixel lime image at index 0 shows where the image
 * lands, and the tests expect ImageComboItem text to start at column 18 and plain item text to
 * start further left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class ImageComboTests
{
  class Combo : ImageCombo
  {
    public Bitmap Draw(int index)
    {
      // OnDrawItem is protected, so this subclass calls it directly with fixed 120 by 24 bounds
      // and red text on white.
      Bitmap b = new Bitmap(120, 24);
      using (Graphics g = Graphics.FromImage(b))
        OnDrawItem(new DrawItemEventArgs(g, new Font(FontFamily.GenericSansSerif, 12), new Rectangle(0, 0, 120, 24), index, DrawItemState.None, Color.Red, Color.White));
      return b;
    }
  }

  static Combo Make(params object[] items)
  {
    Combo c = new Combo();
    c.ImageList.ImageSize = new Size(8, 8);
    Bitmap img = new Bitmap(8, 8);
    using (Graphics g = Graphics.FromImage(img)) g.Clear(Color.Lime);
    c.ImageList.Images.Add(img);
    c.Items.AddRange(items);
    return c;
  }

  /// <summary>Pixels in columns x0 to x1 - 1 that pass the test</summary>
  static int Count(Bitmap b, int x0, int x1, Func<Color, bool> test)
  {
    int n = 0;
    for (int x = x0; x < x1; x++)
      for (int y = 0; y < b.Height; y++)
        if (test(b.GetPixel(x, y))) n++;
    return n;
  }

  /// <summary>
  /// Ink is any pixel not near white; Red also needs low green, so only red-dominant pixels count.
  /// </summary>
  static bool Ink(Color c) { return c.R < 200 || c.G < 200 || c.B < 200; }
  static bool Blue(Color c) { return c.B - c.R > 100; }
  static bool Red(Color c) { return c.R - c.B > 100 && c.G < 150; }
  static bool Lime(Color c) { return c.ToArgb() == Color.Lime.ToArgb(); }

  [Fact]
  public void DrawsImageCentredThenTextInItsColour()
  {
    ImageComboItem item = new ImageComboItem("Word", 0);
    item.ForeColor = Color.Blue;
    Bitmap b = Make(item).Draw(0);
    Assert.Equal(64, Count(b, 0, 8, Lime));
    // Columns 0 to 7 hold exactly the 8 by 8 image, and rows 8 to 15 show it centred: (24 - 8) / 2
    // = 8.
    Assert.True(Lime(b.GetPixel(0, 8)) && Lime(b.GetPixel(7, 15)));
    Assert.Equal(0, Count(b, 8, 18, Ink));
    Assert.True(Count(b, 18, 120, Blue) > 10);
    Assert.Equal(0, Count(b, 18, 120, Red));
  }

  [Fact]
  public void ItemTakesComboColourWhenTransparentBoldWhenMarkedNoImageAtMinusOne()
  {
    ImageComboItem plain = new ImageComboItem("Word", -1);
    ImageComboItem bold = new ImageComboItem("Word", -1);
    bold.Mark = true;
    Combo c = Make(plain, bold);
    Bitmap b = c.Draw(0);
    Assert.Equal(0, Count(b, 0, 18, Ink));
    Assert.True(Count(b, 18, 120, Red) > 10);
    // A marked item leaves more ink than the same text unmarked.
    Assert.True(Count(c.Draw(1), 18, 120, Ink) > Count(b, 18, 120, Ink));
  }

  [Fact]
  public void OtherItemsDrawTheirStringAndMinusOneTheComboText()
  {
    Combo c = Make("Word");
    Assert.True(Count(c.Draw(0), 8, 18, Red) > 10);
    Assert.Equal(0, Count(c.Draw(-1), 0, 120, Ink));
    c.Text = "Word";
    Assert.True(Count(c.Draw(-1), 8, 18, Red) > 10);
  }
}
