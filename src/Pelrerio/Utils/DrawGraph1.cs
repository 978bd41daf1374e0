using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using USBPolygraph2;

namespace Pelrerio.Utils
{
  /// <summary>
  /// Charts the polygraph's pulse, skin and breath samples in three bands over the polygraph
  /// screen: the newest samples that fit its width while recording, and after TestComplete those
  /// ending at nCountToView.
  /// </summary>
  public class DrawGraph1
  {
    const int PIXELS_PER_SAMPLE = 4;
    swPolygraph polygraph;
    PolygraphForm form;
    // The samples on view, inclusive; none while nLast is below nFirst.
    int nFirst;
    int nLast = -1;

    public void Init(swPolygraph polygraph, PolygraphForm form)
    {
      this.polygraph = polygraph;
      this.form = form;
    }

    public void UpdateGraph()
    {
      int count = Math.Max(1, form.ClientSize.Width / PIXELS_PER_SAMPLE);
      nLast = polygraph.bTestComplete ? polygraph.nCountToView : polygraph.data.Count - 1;
      nFirst = Math.Max(0, nLast - count + 1);
    }

    public void Draw(Graphics g, Pen pen)
    {
      swPolyGraphSensorRange range = polygraph.getMinMaxSensorValues();
      // The bands leave out the status strip docked at the bottom.
      int height = form.ClientSize.Height;
      foreach (Control control in form.Controls)
      {
        if (control.Dock == DockStyle.Bottom && control.Visible)
          height -= control.Height;
      }
      int bandHeight = height / 3;
      DrawChannel(g, pen, Color.Red, 0, bandHeight, form.strPulse, range.nPulseMin, range.nPulseMax, polygraph.bl_pulse_avg, d => d.nPulse + d.nNoisePulse);
      DrawChannel(g, pen, Color.LimeGreen, bandHeight, bandHeight, form.strSkinGalv, range.nSkinMin, range.nSkinMax, polygraph.bl_skin_avg, d => d.nSkin + d.nNoiseSkin);
      DrawChannel(g, pen, Color.DodgerBlue, 2 * bandHeight, bandHeight, form.strBreath, range.nBreathMin, range.nBreathMax, polygraph.bl_breath_avg, d => d.nBreath + d.nNoiseBreath);
    }

    /// <summary>
    /// Draws one channel scaled from min (band bottom) to max (band top), its name at the top right, and once the
    /// baselines are set its baseline average as a dashed line.
    /// </summary>
    void DrawChannel(Graphics g, Pen pen, Color color, int top, int height, string name, int min, int max, int baseline, Func<swPolyGraphData, int> value)
    {
      Func<int, float> y = v => top + height - 1 - (height - 2) * Math.Min(Math.Max(v - min, 0), max - min) / (float)(max - min);
      pen.Color = color;
      pen.Width = 1;
      int last = Math.Min(nLast, polygraph.data.Count - 1);
      if (last > nFirst)
      {
        PointF[] points = new PointF[last - nFirst + 1];
        for (int i = nFirst; i <= last; i++)
        {
          points[i - nFirst] = new PointF((i - nFirst) * PIXELS_PER_SAMPLE, y(value(polygraph.data[i])));
        }
        g.DrawLines(pen, points);
      }
      if (polygraph.bBaseLinesSet)
      {
        pen.DashStyle = DashStyle.Dash;
        g.DrawLine(pen, 0, y(baseline), form.ClientSize.Width, y(baseline));
        pen.DashStyle = DashStyle.Solid;
      }
      using (Brush brush = new SolidBrush(color))
      {
        g.DrawString(name, form.Font, brush, form.ClientSize.Width - g.MeasureString(name, form.Font).Width - 4, top + 2);
      }
    }
  }
}
