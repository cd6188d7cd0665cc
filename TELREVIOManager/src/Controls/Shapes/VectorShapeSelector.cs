/*
 * A tool-window dialog with four shape buttons and a cancel button; each shape button closes it
 * with OK after its click stores the shape type parsed from its Tag, which callers read through
 * Type once the dialog returns.
 */
using System;
using System.Windows.Forms;
using TELREVIO.Manager.Controls.Shapes;

namespace TELREVIO.Manager.Controls.Shapes
{
  public class VectorShapeSelector : LocalizableForm
  {
    VectorShapeType type;
    Button btnRectangle;
    Button btnEllipse;
    Button btnRegularPolygon;
    Button btnStar;
    Button btnCancel;

    public VectorShapeType Type
    {
      get { return type; }
    }

    System.ComponentModel.IContainer components = null;

    public VectorShapeSelector()
    {
      InitializeComponent();
    }

    void ShapeButtonClick(object sender, EventArgs e)
    {
      Button button = sender as Button;
      // A Tag must name a VectorShapeType member or Enum.Parse throws; cancel has no Tag or
      // handler, so Type keeps its earlier value.
      if (button != null && button.Tag != null)
        type = (VectorShapeType)Enum.Parse(typeof(VectorShapeType), button.Tag.ToString());
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    void InitializeComponent()
    {
      this.btnRectangle = new System.Windows.Forms.Button();
      this.btnEllipse = new System.Windows.Forms.Button();
      this.btnRegularPolygon = new System.Windows.Forms.Button();
      this.btnStar = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btnRectangle
      // 
      this.btnRectangle.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnRectangle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnRectangle.Image = global::TELREVIO.Manager.Properties.Resources.ShapeRectangle;
      this.btnRectangle.Location = new System.Drawing.Point(3, 4);
      this.btnRectangle.Name = "btnRectangle";
      this.btnRectangle.Size = new System.Drawing.Size(40, 40);
      this.btnRectangle.TabIndex = 0;
      this.btnRectangle.Tag = "Rectangle";
      this.btnRectangle.UseVisualStyleBackColor = true;
      this.btnRectangle.Click += new System.EventHandler(this.ShapeButtonClick);
      // 
      // btnEllipse
      // 
      this.btnEllipse.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnEllipse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnEllipse.Image = global::TELREVIO.Manager.Properties.Resources.ShapeEllipse;
      this.btnEllipse.Location = new System.Drawing.Point(49, 4);
      this.btnEllipse.Name = "btnEllipse";
      this.btnEllipse.Size = new System.Drawing.Size(40, 40);
      this.btnEllipse.TabIndex = 1;
      this.btnEllipse.Tag = "Ellipse";
      this.btnEllipse.UseVisualStyleBackColor = true;
      this.btnEllipse.Click += new System.EventHandler(this.ShapeButtonClick);
      // 
      // btnRegularPolygon
      // 
      this.btnRegularPolygon.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnRegularPolygon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnRegularPolygon.Image = global::TELREVIO.Manager.Properties.Resources.ShapePolygon;
      this.btnRegularPolygon.Location = new System.Drawing.Point(95, 4);
      this.btnRegularPolygon.Name = "btnRegularPolygon";
      this.btnRegularPolygon.Size = new System.Drawing.Size(40, 40);
      this.btnRegularPolygon.TabIndex = 2;
      this.btnRegularPolygon.Tag = "RegularPolygon";
      this.btnRegularPolygon.UseVisualStyleBackColor = true;
      this.btnRegularPolygon.Click += new System.EventHandler(this.ShapeButtonClick);
      // 
      // btnStar
      // 
      this.btnStar.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnStar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnStar.Image = global::TELREVIO.Manager.Properties.Resources.ShapeStar;
      this.btnStar.Location = new System.Drawing.Point(141, 4);
      this.btnStar.Name = "btnStar";
      this.btnStar.Size = new System.Drawing.Size(40, 40);
      this.btnStar.TabIndex = 3;
      this.btnStar.Tag = "Star";
      this.btnStar.UseVisualStyleBackColor = true;
      this.btnStar.Click += new System.EventHandler(this.ShapeButtonClick);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(3, 51);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(178, 25);
      this.btnCancel.TabIndex = 4;
      this.btnCancel.Text = "@cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // VectorShapeSelector
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(186, 82);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnStar);
      this.Controls.Add(this.btnRegularPolygon);
      this.Controls.Add(this.btnEllipse);
      this.Controls.Add(this.btnRectangle);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "VectorShapeSelector";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "VectorShapeSelector";
      this.ResumeLayout(false);
    }

    #endregion
  }
}
