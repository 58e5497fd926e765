using System.ComponentModel;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace SpreadGrid
{
    partial class WinGrid
    {
        public SheetView winSpread_Sheet1;
        public FpSpread winSpread;

        private IContainer components = null;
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
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer enhancedFocusIndicatorRenderer1 = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer1 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer2 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinGrid));
            this.winSpread = new FarPoint.Win.Spread.FpSpread();
            this.winSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.winSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winSpread_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // winSpread
            // 
            this.winSpread.AccessibleDescription = "FlexGrid, Sheet1, Row 0, Column 0, ";
            this.winSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.winSpread.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(218)))), ((int)(((byte)(237)))));
            this.winSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.winSpread.FocusRenderer = enhancedFocusIndicatorRenderer1;
            this.winSpread.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.winSpread.HorizontalScrollBar.Name = "";
            this.winSpread.HorizontalScrollBar.Renderer = enhancedScrollBarRenderer1;
            this.winSpread.HorizontalScrollBar.TabIndex = 8;
            this.winSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.winSpread.Location = new System.Drawing.Point(0, 0);
            this.winSpread.Name = "winSpread";
            this.winSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {this.winSpread_Sheet1});
            this.winSpread.Size = new System.Drawing.Size(615, 391);
            this.winSpread.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Office2007;
            this.winSpread.TabIndex = 0;
            this.winSpread.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.winSpread.VerticalScrollBar.Name = "";
            this.winSpread.VerticalScrollBar.Renderer = enhancedScrollBarRenderer2;
            this.winSpread.VerticalScrollBar.TabIndex = 9;
            this.winSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.winSpread.EditModeOn += new System.EventHandler(this.winSpread_EditModeOn);
            this.winSpread.EditModeOff += new System.EventHandler(this.winSpread_EditModeOff);
            this.winSpread.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.winSpread_DialogKey);
            this.winSpread.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.winSpread_SelectionChanged);
            this.winSpread.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.winSpread_LeaveCell);
            this.winSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.winSpread_CellClick);
            this.winSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.winSpread_CellDoubleClick);
            this.winSpread.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.winSpread_ButtonClicked);
            this.winSpread.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.winSpread_ComboCloseUp);
            this.winSpread.ComboDropDown += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.winSpread_ComboDropDown);
            this.winSpread.ComboSelChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.winSpread_ComboSelChange);
            this.winSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
            this.winSpread.MouseDown += new System.Windows.Forms.MouseEventHandler(this.winSpread_MouseDown);
            this.winSpread.MouseUp += new System.Windows.Forms.MouseEventHandler(this.winSpread_MouseUp);
            // 
            // winSpread_Sheet1
            // 
            this.winSpread_Sheet1.Reset();
            this.winSpread_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.winSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.winSpread_Sheet1.ColumnCount = 0;
            this.winSpread_Sheet1.RowCount = 0;
            this.winSpread_Sheet1.ActiveColumnIndex = -1;
            this.winSpread_Sheet1.ActiveRowIndex = -1;
            this.winSpread_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.winSpread_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.winSpread_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnFooterEnhanced";
            this.winSpread_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.winSpread_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.winSpread_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.winSpread_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerEnhanced";
            this.winSpread_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.winSpread_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.winSpread_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.winSpread_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.winSpread_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.winSpread_Sheet1.ColumnHeader.Rows.Get(0).Height = 31F;
            this.winSpread_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.winSpread_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.winSpread_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.winSpread_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.winSpread_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.winSpread_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.winSpread_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarEnhanced";
            this.winSpread_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.winSpread_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.winSpread_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.winSpread_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderEnhanced";
            this.winSpread_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.winSpread_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(218)))), ((int)(((byte)(237)))));
            this.winSpread_Sheet1.NullBackColor = System.Drawing.Color.White;
            ((FarPoint.Win.Spread.Column)(this.winSpread_Sheet1.RowHeader.Columns.Default)).Resizable = false;
            this.winSpread_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.winSpread_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.winSpread_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.winSpread_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.winSpread_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.winSpread_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.winSpread_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.winSpread_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.winSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "magnifier-zoom-icon.png");
            this.imageList1.Images.SetKeyName(1, "resultset-up-icon.png");
            this.imageList1.Images.SetKeyName(2, "resultset-down-icon.png");
            this.imageList1.Images.SetKeyName(3, "zoom-icon.png");
            // 
            // WinGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.winSpread);
            this.DoubleBuffered = true;
            this.Name = "WinGrid";
            this.Size = new System.Drawing.Size(615, 391);
            ((System.ComponentModel.ISupportInitialize)(this.winSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winSpread_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }


        private System.Windows.Forms.ImageList imageList1;
    }
}
