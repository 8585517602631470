/*
 * Checks single Transformation operations on sample points and that chained calls compose,
 * comparing coordinates to four decimal places.
 */
using System.Drawing;
using Xunit;
using Zoom;

public class TransformationTests
{
  static void AssertMaps(Transformation t, float x, float y, float toX, float toY)
  {
    PointF p = new PointF();
    t.SetPoint(new PointF(x, y), ref p);
    Assert.Equal(toX, p.X, 4);
    Assert.Equal(toY, p.Y, 4);
  }

  [Fact]
  public void MapsPointsThroughEachOperation()
  {
    Transformation t = new Transformation();
    t.Move(3, -2);
    AssertMaps(t, 1, 1, 4, -1);
    t = new Transformation();
    t.Scale(2);
    AssertMaps(t, 1, -3, 2, -6);
    t = new Transformation();
    t.RotZ(90);
    AssertMaps(t, 1, 0, 0, 1);
    t = new Transformation();
    // Half a turn about (5, 5) sends (6, 5), one unit right of the centre, to one unit left of it.
    t.RotZ(new PointF(5, 5), 180);
    AssertMaps(t, 6, 5, 4, 5);
    t = new Transformation();
    t.Mirror(-1, 1, 1);
    AssertMaps(t, 2, 3, -2, 3);
  }

  [Fact]
  public void LaterCallsActFirstAndClearResets()
  {
    Transformation t = new Transformation();
    t.Move(10, 0);
    t.Scale(2);
    t.RotZ(90);
    // Later calls act first: (1, 0) rotates to (0, 1), scales to (0, 2), then moves to (10, 2).
    AssertMaps(t, 1, 0, 10, 2);
    t.Clear();
    AssertMaps(t, 1, 0, 1, 0);
  }
}
