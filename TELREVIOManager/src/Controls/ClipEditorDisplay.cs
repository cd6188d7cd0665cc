/*
 * Draws a horizontal strip of thumbnails for the parent ClipEditor's Item.Pictures, a list of
 * indices into Project.Images, one 50-pixel slot per entry, and lets the user reorder or insert
 * frames by drag and drop. An HScrollBar assigned from outside scrolls the strip: its Value is the
 * pixel offset subtracted when painting and added when mapping a mouse x to a slot. A press
 * records mouseDown; moving more than 10 pixels starts a Move drag of the slot under the press,
 * while a release on the same slot selects it. During a drag currentIndex holds the slot boundary
 * under the pointer, drawn as a marker, and the drop edits Pictures, reloads the editor and clears
 * the marker. OnPaint and the index helpers read scrollBar.Value, so ScrollBar must be set before
 * an item is shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TELREVIO.Manager.Controls
{
  public class ClipEditorDisplay : Control
  {
    HScrollBar scrollBar;
    /// <summary>
    /// Insertion point shown while a drag is over the control, or -1 when no marker is drawn.
    /// </summary>
    int currentIndex = -1;
    StringFormat sf;
    Pen pen = new Pen(Color.Black, 2f);

    /// <summary>
    /// Null when the parent is not a ClipEditor.
    /// </summary>
    ClipEditor Editor
    {
      get { return Parent as ClipEditor; }
    }

    public HScrollBar ScrollBar
    {
      get { return scrollBar; }
      set
      {
        scrollBar = value;
        if (scrollBar != null)
        {
          // Scrolling only repaints, because OnPaint and the index helpers read scrollBar.Value
          // directly.
          scrollBar.Scroll += new ScrollEventHandler(scrollBar_Scroll);
          SetScrollBarValues(true);
        }
      }
    }

    /// <summary>
    /// Each frame takes a 50-pixel slot plus a 2-pixel margin. For example, 10 frames need 502
    /// pixels, so a Width of 300 gives a scroll Maximum of 501: a scroll bar stops at Maximum less
    /// the page step plus one, here 202, where the last frame shows.
    /// </summary>
    void SetScrollBarValues(bool reset)
    {
      if (Editor?.Item != null && scrollBar != null)
      {
        int stripWidth = Editor.Item.Pictures.Count * 50 + 2;
        if (stripWidth > Width)
        {
          // Whole slots that fit in the width, for example 320 pixels gives 300.
          int page = (Width / 50) * 50;
          scrollBar.Maximum = stripWidth - Width + page - 1;
          scrollBar.Enabled = true;
          scrollBar.SmallChange = 50;
          scrollBar.LargeChange = page;
          if (reset)
            scrollBar.Value = 0;
        }
        else
        {
          // The whole strip fits, so scrolling is turned off.
          scrollBar.Maximum = 0;
          scrollBar.Enabled = false;
        }
      }
      else if (scrollBar != null)
      {
        scrollBar.Maximum = 0;
        scrollBar.Enabled = false;
      }
    }

    void scrollBar_Scroll(object sender, ScrollEventArgs e)
    {
      Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (Editor?.Item != null && Editor.Project != null)
      {
        Graphics g = e.Graphics;
        GraphicsContainer c = g.BeginContainer();
        // Shifts strip coordinates left by the scroll offset so slot i, at x = i*50+2, lands where
        // it is visible.
        g.TranslateTransform(-scrollBar.Value, 0);
        for (int i = 0; i < Editor.Item.Pictures.Count; i++)
        {
          // A 48-pixel-wide cell, so slot 0 spans x 2 to 50 and slot 1 spans 52 to 100; the label
          // is the image index plus one, not the position in the strip.
          RectangleF r1 = new Rectangle(i * 50 + 2, 2, 48, Height - 4);
          if (Editor.SelectedIndex == i)
            g.FillRectangle(Brushes.LightSkyBlue, r1);
          g.DrawImage(Editor.Project.Images[Editor.Item.Pictures[i]].Thumbnail, i * 50 + 2, 2);
          g.DrawString((Editor.Item.Pictures[i] + 1).ToString(), this.Font, Editor.SelectedIndex == i ? Brushes.White : Brushes.Black, r1, sf);
        }
        if (currentIndex >= 0)
        {
          // The marker sits at the left edge of slot currentIndex, for example 3 gives x = 152; a
          // value equal to Count draws it after the last frame.
          float x = currentIndex * 50 + 2;
          g.DrawLine(pen, x, 1, x, Height - 1);
        }
        g.EndContainer(c);
      }
    }

    protected override void OnCreateControl()
    {
      this.DoubleBuffered = true;
      this.AllowDrop = true;
      sf = new StringFormat();
      sf.Alignment = StringAlignment.Center;
      // The number is centred horizontally and drawn along the bottom of the cell.
      sf.LineAlignment = StringAlignment.Far;

      this.DragEnter += new DragEventHandler(ClipEditorDisplay_DragEnter);
      this.DragDrop += new DragEventHandler(ClipEditorDisplay_DragDrop);
      this.DragOver += new DragEventHandler(ClipEditorDisplay_DragOver);
      this.DragLeave += new EventHandler(ClipEditorDisplay_DragLeave);
    }

    void ClipEditorDisplay_DragLeave(object sender, EventArgs e)
    {
      currentIndex = -1;
      Invalidate();
    }

    void ClipEditorDisplay_DragOver(object sender, DragEventArgs e)
    {
      if (Editor.Item != null)
      {
        // e.X is in screen coordinates; only the horizontal position is needed.
        Point p = PointToClient(new Point(e.X, 0));
        currentIndex = PointToDropIndex(p.X);
        Invalidate();
      }
    }

    void ClipEditorDisplay_DragDrop(object sender, DragEventArgs e)
    {
      DragDropInfo info = (DragDropInfo)e.Data.GetData(typeof(DragDropInfo));
      if (info != null)
      {
        // For a copy, ID is already an image index; for a move it is the source slot, and the
        // image index is read from that slot below.
        int imageIndex = info.ID;
        Point p = PointToClient(new Point(e.X, 0));
        currentIndex = PointToDropIndex(p.X);
        if (info.Move)
        {
          imageIndex = Editor.Item.Pictures[info.ID];
          Editor.Item.Pictures.RemoveAt(info.ID);
        }
        // Removing the source slot shifted later slots left by one, so a target past the source
        // is pulled back by one.
        if (info.Move && info.ID < currentIndex)
          currentIndex--;
        if (currentIndex >= 0)
        {
          // A target equal to Count means after the last frame, so the entry is appended.
          if (currentIndex < Editor.Item.Pictures.Count)
            Editor.Item.Pictures.Insert(currentIndex, imageIndex);
          else
            Editor.Item.Pictures.Add(imageIndex);
          Editor.LoadItem();
          // Only a move selects the frame at its new position.
          if (info.Move)
            Editor.SelectedIndex = currentIndex;
        }
        SetScrollBarValues(false);
        currentIndex = -1;
        Invalidate();
      }
      // Cleared so a later mouse move does not start another drag from the old press.
      mouseDown = Point.Empty;
    }

    void ClipEditorDisplay_DragEnter(object sender, DragEventArgs e)
    {
      if (Editor.Item != null)
      {
        if (e.Data.GetDataPresent(typeof(DragDropInfo)))
        {
          DragDropInfo info = (DragDropInfo)e.Data.GetData(typeof(DragDropInfo));
          // The effect follows the payload's Move flag; any other data is refused.
          e.Effect = info.Move ? DragDropEffects.Move : DragDropEffects.Copy;
        }
        else
          e.Effect = DragDropEffects.None;
      }
    }

    protected override void OnResize(EventArgs e)
    {
      // The scroll position is kept and only the range is recomputed for the new width.
      SetScrollBarValues(false);
    }

    int PointToDropIndex(int x)
    {
      // Rounds to the nearest slot boundary: with offset 0 and x = 130, i = 2, the remainder 30
      // exceeds 24, so the drop goes before slot 3; results past the end clamp to Count.
      int i = (scrollBar.Value + x) / 50;
      if (scrollBar.Value + x - i * 50 > 24)
        i++;
      if (i > Editor.Item.Pictures.Count)
        i = Editor.Item.Pictures.Count;
      return i;
    }

    int PointToIndex(int x)
    {
      // Truncates to the slot under x, for example 130 gives 2; Count is returned past the end and
      // callers treat it as no frame.
      int i = (scrollBar.Value + x) / 50;
      if (i > Editor.Item.Pictures.Count)
        i = Editor.Item.Pictures.Count;
      return i;
    }

    /// <summary>
    /// Point.Empty means no press is pending.
    /// </summary>
    Point mouseDown;

    protected override void OnMouseDown(MouseEventArgs e)
    {
      if (Editor.Item != null)
        mouseDown = new Point(e.X, e.Y);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      if (Editor.Item != null && mouseDown != Point.Empty)
      {
        // For example, a move of 6 across and 8 down is exactly 10 and does not yet start a drag.
        double distance = Math.Sqrt((e.X - mouseDown.X) * (e.X - mouseDown.X) + (e.Y - mouseDown.Y) * (e.Y - mouseDown.Y));
        if (distance > 10)
        {
          // The dragged frame is the one under the press point, not under the current pointer.
          int index = PointToIndex(mouseDown.X);
          if (index >= 0 && index < Editor.Item.Pictures.Count)
          {
            DragDropInfo info = new DragDropInfo();
            info.ID = index;
            info.Move = true;
            // Cleared before starting the drag so further mouse moves during it start no second
            // drag.
            mouseDown = Point.Empty;
            DoDragDrop(info, DragDropEffects.Move);
          }
        }
      }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      if (mouseDown != Point.Empty && e.Button == MouseButtons.Left)
      {
        int index = PointToIndex(e.X);
        int index2 = PointToIndex(mouseDown.X);
        // The frame is selected only when press and release fall on the same slot that holds one.
        if (index == index2 && index < Editor.Item.Pictures.Count)
        {
          if (Editor != null)
          {
            Editor.SelectedIndex = index2;
            Invalidate();
          }
        }
      }
      mouseDown = Point.Empty;
    }
  }
}
