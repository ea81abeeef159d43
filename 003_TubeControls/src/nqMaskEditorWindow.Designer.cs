namespace TubeControls
{
    partial class nqMaskEditorWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nqMaskEditorWindow));
            this.panel_PictureBoxReferenceImage = new System.Windows.Forms.Panel();
            this.pictureBox_ReferenceImage = new System.Windows.Forms.PictureBox();
            this.nqShapeManager1 = new nqShapeManager();
            this.label_ZoomInToEdit = new System.Windows.Forms.Label();
            this.button_MoveAllShapes = new System.Windows.Forms.Button();
            this.button_ZoomOut = new System.Windows.Forms.Button();
            this.button_ZoomIn = new System.Windows.Forms.Button();
            this.button_DeleteShape = new System.Windows.Forms.Button();
            this.button_AddPolygon = new System.Windows.Forms.Button();
            this.button_AddEllipse = new System.Windows.Forms.Button();
            this.button_AddRectangle = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.panel_PictureBoxReferenceImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ReferenceImage)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_PictureBoxReferenceImage
            // 
            resources.ApplyResources(this.panel_PictureBoxReferenceImage, "panel_PictureBoxReferenceImage");
            this.panel_PictureBoxReferenceImage.Controls.Add(this.pictureBox_ReferenceImage);
            this.panel_PictureBoxReferenceImage.Name = "panel_PictureBoxReferenceImage";
            // 
            // pictureBox_ReferenceImage
            // 
            resources.ApplyResources(this.pictureBox_ReferenceImage, "pictureBox_ReferenceImage");
            this.pictureBox_ReferenceImage.Name = "pictureBox_ReferenceImage";
            this.pictureBox_ReferenceImage.TabStop = false;
            this.pictureBox_ReferenceImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ReferenceImage_MouseDown);
            this.pictureBox_ReferenceImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ReferenceImage_MouseMove);
            this.pictureBox_ReferenceImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ReferenceImage_MouseUp);
            // 
            // nqShapeManager1
            // 
            this.nqShapeManager1.ContainerControl = this.pictureBox_ReferenceImage;
            this.nqShapeManager1.PanelForeColor = TubeBase.nqConst.ExclusionRegionVisualizationColor;
            // 
            // label_ZoomInToEdit
            // 
            resources.ApplyResources(this.label_ZoomInToEdit, "label_ZoomInToEdit");
            this.label_ZoomInToEdit.Name = "label_ZoomInToEdit";
            // 
            // button_MoveAllShapes
            // 
            resources.ApplyResources(this.button_MoveAllShapes, "button_MoveAllShapes");
            this.button_MoveAllShapes.BackColor = System.Drawing.Color.Transparent;
            this.button_MoveAllShapes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_MoveAllShapes.FlatAppearance.BorderSize = 0;
            this.button_MoveAllShapes.Name = "button_MoveAllShapes";
            this.button_MoveAllShapes.UseVisualStyleBackColor = false;
            this.button_MoveAllShapes.Click += new System.EventHandler(this.button_MoveAllShapes_Click);
            // 
            // button_ZoomOut
            // 
            resources.ApplyResources(this.button_ZoomOut, "button_ZoomOut");
            this.button_ZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.button_ZoomOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ZoomOut.FlatAppearance.BorderSize = 0;
            this.button_ZoomOut.Image = global::TubeControls.Properties.Resources.butZoomOut;
            this.button_ZoomOut.Name = "button_ZoomOut";
            this.button_ZoomOut.UseVisualStyleBackColor = false;
            this.button_ZoomOut.Click += new System.EventHandler(this.button_ZoomOut_Click);
            // 
            // button_ZoomIn
            // 
            resources.ApplyResources(this.button_ZoomIn, "button_ZoomIn");
            this.button_ZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.button_ZoomIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ZoomIn.FlatAppearance.BorderSize = 0;
            this.button_ZoomIn.Image = global::TubeControls.Properties.Resources.butZoomIn;
            this.button_ZoomIn.Name = "button_ZoomIn";
            this.button_ZoomIn.UseVisualStyleBackColor = false;
            this.button_ZoomIn.Click += new System.EventHandler(this.button_ZoomIn_Click);
            // 
            // button_DeleteShape
            // 
            resources.ApplyResources(this.button_DeleteShape, "button_DeleteShape");
            this.button_DeleteShape.BackColor = System.Drawing.Color.Transparent;
            this.button_DeleteShape.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_DeleteShape.FlatAppearance.BorderSize = 0;
            this.button_DeleteShape.Name = "button_DeleteShape";
            this.button_DeleteShape.UseVisualStyleBackColor = false;
            this.button_DeleteShape.Click += new System.EventHandler(this.button_DeleteShape_Click);
            // 
            // button_AddPolygon
            // 
            resources.ApplyResources(this.button_AddPolygon, "button_AddPolygon");
            this.button_AddPolygon.BackColor = System.Drawing.Color.Transparent;
            this.button_AddPolygon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AddPolygon.FlatAppearance.BorderSize = 0;
            this.button_AddPolygon.Image = global::TubeControls.Properties.Resources.butPolygon;
            this.button_AddPolygon.Name = "button_AddPolygon";
            this.button_AddPolygon.UseVisualStyleBackColor = false;
            this.button_AddPolygon.Click += new System.EventHandler(this.button_AddPolygon_Click);
            // 
            // button_AddEllipse
            // 
            resources.ApplyResources(this.button_AddEllipse, "button_AddEllipse");
            this.button_AddEllipse.BackColor = System.Drawing.Color.Transparent;
            this.button_AddEllipse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AddEllipse.FlatAppearance.BorderSize = 0;
            this.button_AddEllipse.Image = global::TubeControls.Properties.Resources.butCircle;
            this.button_AddEllipse.Name = "button_AddEllipse";
            this.button_AddEllipse.UseVisualStyleBackColor = false;
            this.button_AddEllipse.Click += new System.EventHandler(this.button_AddEllipse_Click);
            // 
            // button_AddRectangle
            // 
            resources.ApplyResources(this.button_AddRectangle, "button_AddRectangle");
            this.button_AddRectangle.BackColor = System.Drawing.Color.Transparent;
            this.button_AddRectangle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AddRectangle.FlatAppearance.BorderSize = 0;
            this.button_AddRectangle.Image = global::TubeControls.Properties.Resources.butRectangle;
            this.button_AddRectangle.Name = "button_AddRectangle";
            this.button_AddRectangle.UseVisualStyleBackColor = false;
            this.button_AddRectangle.Click += new System.EventHandler(this.button_AddRectangle_Click);
            // 
            // button_Close
            // 
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.BackColor = System.Drawing.Color.Transparent;
            this.button_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Close.FlatAppearance.BorderSize = 0;
            this.button_Close.Image = global::TubeControls.Properties.Resources.button_ok;
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // nqMaskEditorWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label_ZoomInToEdit);
            this.Controls.Add(this.button_MoveAllShapes);
            this.Controls.Add(this.button_ZoomOut);
            this.Controls.Add(this.button_ZoomIn);
            this.Controls.Add(this.button_DeleteShape);
            this.Controls.Add(this.button_AddPolygon);
            this.Controls.Add(this.button_AddEllipse);
            this.Controls.Add(this.button_AddRectangle);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.panel_PictureBoxReferenceImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "nqMaskEditorWindow";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.nqMaskEditorWindow_Load);
            this.panel_PictureBoxReferenceImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ReferenceImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel_PictureBoxReferenceImage;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Button button_AddRectangle;
        private System.Windows.Forms.Button button_AddEllipse;
        private System.Windows.Forms.Button button_AddPolygon;
        private System.Windows.Forms.Button button_DeleteShape;
        private System.Windows.Forms.Button button_ZoomIn;
        private System.Windows.Forms.Button button_ZoomOut;
        private System.Windows.Forms.PictureBox pictureBox_ReferenceImage;
        private nqShapeManager nqShapeManager1;
        private System.Windows.Forms.Button button_MoveAllShapes;
        private System.Windows.Forms.Label label_ZoomInToEdit;
    }
}
