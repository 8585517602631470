using System;
using System.Drawing;

namespace System.Windows.Forms
{
  /// <summary>
  /// Item of the ImageCombo: text with an image, a colour and a bold mark
  /// </summary>
  public class ImageComboItem
  {
    private string text;
    private int imageIndex;
    /// <summary>
    /// Transparent means the combo's own colour is used, so new items follow the combo.
    /// </summary>
    private Color foreColor = Color.FromKnownColor(KnownColor.Transparent);
    private bool mark = false;

    /// <summary>
    /// ImageComboItem constructor
    /// </summary>
    /// <param name="Text">Text of the item</param>
    /// <param name="ImageIndex">Index in the ImageList, -1 for no image</param>
    public ImageComboItem(string Text, int ImageIndex)
    {
      text = Text;
      // The index is not checked here; -1 or any index outside the ImageList draws no image.
      imageIndex = ImageIndex;
    }
    /// <summary>
    /// Text of the item
    /// </summary>
    public string Text
    {
      get{ return text;}
      set{ text = value;}
    }
    /// <summary>
    /// Index in the ImageList, -1 for no image
    /// </summary>
    public int ImageIndex
    {
      get{ return imageIndex;}
      set{ imageIndex = value;}
    }
    /// <summary>
    /// Text colour, Transparent for the combo's own colour
    /// </summary>
    public Color ForeColor
    {
      get{ return foreColor;}
      set{ foreColor = value;}
    }
    /// <summary>
    /// Draws the text bold
    /// </summary>
    public bool Mark
    {
      get{ return mark;}
      set{ mark = value;}
    }
    /// <summary>
    /// Text shown in the edit box
    /// </summary>
    public override string ToString()
    {
      // This is the text the edit box shows, and it is null when the item's text is null.
      return text;
    }
  }
}
