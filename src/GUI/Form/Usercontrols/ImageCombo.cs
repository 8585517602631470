/*
 * A combo box that paints each row itself, drawing an image from its image list beside the text.
 * The constructor turns on owner-draw, so OnDrawItem runs per row: ImageComboItem rows get their
 * image, color and bold marking, other rows plain text, and index -1 the current Text.
 */
using System;
using System.Drawing;

namespace System.Windows.Forms
{
  public class ImageCombo : ComboBox
  {
    private ImageList imgs = new ImageList();
    public ImageCombo()
      :base()
    {
      // Fixed-height owner-draw is what routes painting through OnDrawItem.
      DrawMode = DrawMode.OwnerDrawFixed;
    }
    public ImageList ImageList
    {
      get{ return imgs;}
      set{ imgs = value;}
    }
    protected override void OnDrawItem(DrawItemEventArgs e)
    {          
      e.DrawBackground();
      e.DrawFocusRectangle();
      if (e.Index<0) e.Graphics.DrawString(Text, e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left+imgs.ImageSize.Width, e.Bounds.Top);
      else if (Items[e.Index].GetType() ==typeof(ImageComboItem)) 
      {
        ImageComboItem item = (ImageComboItem)Items[e.Index];
        // Transparent means no color set, falling back to the row's default.
        Color c = (item.ForeColor!=Color.FromKnownColor(KnownColor.Transparent)) ?item.ForeColor:e.ForeColor;
        Font f = (item.Mark)? new Font(e.Font, FontStyle.Bold):e.Font;
        if (item.ImageIndex!=-1) 
        {
          // Centers the image vertically: row height 20, image height 16 gives dy 2.
          int dy=(e.Bounds.Height-ImageList.Images[item.ImageIndex].Height)/2;
          ImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top+dy, item.ImageIndex);
          e.Graphics.DrawString(item.Text, f, new SolidBrush(c), e.Bounds.Left+imgs.ImageSize.Width+10, e.Bounds.Top);
        }
        else e.Graphics.DrawString(item.Text, f, new SolidBrush(c), e.Bounds.Left+imgs.ImageSize.Width+10, e.Bounds.Top);
      }
      else e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left+imgs.ImageSize.Width, e.Bounds.Top);
      base.OnDrawItem(e);
    }
  }
}
