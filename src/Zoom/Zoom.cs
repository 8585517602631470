//System
using System;

namespace Zoom
{
  /// <summary>
  /// Basic translation operations with the points
  /// </summary>
  public class Transformation
  {
    private double[,] MatMain = new double[4, 4];
    private double[,] MatMove = new double[4, 4];
    private double[,] MatScale = new double[4, 4];
    private double[,] MatRot = new double[4, 4];
    private double[] VecPoint = new double[4];

    /// <summary>
    /// Transformation class implicit constructor
    /// </summary>
    public Transformation()
    {
      Clear();
    }

    /// <summary>
    /// Makes the unit matrix
    /// </summary>
    /// <param name="A">Matrix</param>
    private void ClearMatrix(ref double[,] A)
    {
      for (int i = 0; i < 4; i++)
      {
        for (int j = 0; j < 4; j++)
          if (i == j)
            A[i, j] = 1.0;
          else
            A[i, j] = 0.0;
      }
    }
    /// <summary>
    /// Makes all matrices unit
    /// </summary>
    public void Clear()
    {
      // Steps keep accumulating in MatMain until this resets it to identity.
      ClearMatrix(ref MatMain);
      ClearMatrix(ref MatMove);
      ClearMatrix(ref MatScale);
      ClearMatrix(ref MatRot);
    }
    /// <summary>
    /// Displacements
    /// </summary>
    /// <param name="p">2D vector</param>
    public void Move(System.Drawing.PointF p)
    {
      Move(p.X, p.Y, 0);
    }
    /// <summary>
    /// Displacements
    /// </summary>
    /// <param name="X">Displacement on X</param>
    /// <param name="Y">Displacement on Y</param>
    public void Move(double X, double Y)
    {
      Move(X, Y, 0);
    }
    /// <summary>
    /// Displacements
    /// </summary>
    /// <param name="X">Displacement on X</param>
    /// <param name="Y">Displacement on Y</param>
    /// <param name="Z">Displacement on Z</param>
    public void Move(double X, double Y, double Z)
    {
      MatMove[0, 3] = X;
      MatMove[1, 3] = Y;
      MatMove[2, 3] = Z;
      // Each call overwrites all three offsets, so no earlier displacement is left in MatMove.
      Multiply(MatMove);
    }
    /// <summary>
    /// Scaling up
    /// </summary>
    /// <param name="ScaleFactor">Scale coefficient</param>
    public void Scale(double ScaleFactor)
    {
      MatScale[0, 0] = ScaleFactor;
      MatScale[1, 1] = ScaleFactor;
      MatScale[2, 2] = ScaleFactor;
      Multiply(MatScale);
    }
    /// <summary>
    /// Turn agrund Z
    /// </summary>
    /// <param name="BasicPoint">Point rotate around</param>
    /// <param name="Degrees">Angle of rotation in degrees</param>
    public void RotZ(System.Drawing.PointF BasicPoint, double Degrees)
    {
      // The last step added reaches the point first. So the point is shifted by -BasicPoint,
      // rotated, then shifted back.
      Move(BasicPoint.X, BasicPoint.Y);
      RotZ(Degrees);
      Move(-BasicPoint.X, -BasicPoint.Y);
    }
    /// <summary>
    /// Turn agrund Z
    /// </summary>
    /// <param name="Degrees">Angle of rotation in degrees</param>
    public void RotZ(double Degrees)
    {
      ClearMatrix(ref MatRot);
      // For example, 90 degrees becomes pi/2 and turns (1, 0) into (0, 1). With Y pointing down on
      // screen, this looks clockwise.
      Degrees *= Math.PI / 180;
      MatRot[0, 0] = Math.Cos(Degrees);
      MatRot[0, 1] = -Math.Sin(Degrees);
      MatRot[1, 0] = Math.Sin(Degrees);
      MatRot[1, 1] = Math.Cos(Degrees);
      Multiply(MatRot);
    }
    /// <summary>
    /// Mirror на 3D сцене
    /// </summary>
    /// <param name="X">Mirror on X if 1 or -1</param>
    /// <param name="Y">Mirror on Y if 1 or -1</param>
    /// <param name="Z">Mirror on Z if 1 or -1</param>
    public void Mirror(int X, int Y, int Z)
    {
      double[,] a = new double[4, 4];
      for (int i = 0; i < 4; i++)
      {
        for (int j = 0; j < 4; j++)
          if (i == j)
            a[i, j] = 1.0;
          else
            a[i, j] = 0.0;
      }
      // -1 flips that axis and 1 keeps it. 0 collapses every point onto that axis's plane.
      a[0, 0] = X;
      a[1, 1] = Y;
      a[2, 2] = Z;
      Multiply(a);
    }
    /// <summary>
    /// Multiplication the transform matrix in the array
    /// </summary>
    /// <param name="B">Transform matrix</param>
    private void Multiply(double[,] B)
    {
      // MatMain is multiplied by B on the right, so steps added later act on the point earlier.
      // Scale(2) then Move(10, 0) sends (1, 0) to (22, 0).
      double Summ;
      // A copy is needed because MatMain is overwritten while its old entries are still being
      // read.
      double[,] A = (double[,])MatMain.Clone();
      for (int i = 0; i < 4; i++)
      {
        for (int j = 0; j < 4; j++)
        {
          Summ = 0.0;
          for (int k = 0; k < 4; k++) Summ += A[i, k] * B[k, j];
          MatMain[i, j] = Summ;
        }
      }
    }
    /// <summary>
    /// Matrix Point transformation
    /// </summary>
    /// <param name="p">Point</param>
    /// <param name="DrawPoint">Transformed point</param>
    public void SetPoint(System.Drawing.PointF p, ref System.Drawing.PointF DrawPoint)
    {
      VecPoint[0] = p.X;
      VecPoint[1] = p.Y;
      VecPoint[2] = 0;
      // W = 1 lets the translation column apply. Every matrix keeps the bottom row 0 0 0 1, so W
      // stays 1 and is never divided out.
      VecPoint[3] = 1;
      // VecPoint is overwritten while its old values are still being read, as in Multiply.
      double[] v = (double[])VecPoint.Clone();
      double Summ;
      for (int i = 0; i < 4; i++)
      {
        Summ = 0.0;
        for (int j = 0; j < 4; j++) Summ += MatMain[i, j] * v[j];
        VecPoint[i] = Summ;
      }
      DrawPoint.X = (float)VecPoint[0];
      DrawPoint.Y = (float)VecPoint[1];
    }
  }
}
