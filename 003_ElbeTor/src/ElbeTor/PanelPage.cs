/*
 * Panel sized as a page of HeightMM by WidthMM (A4 portrait by default). When created, it takes
 * its parent's height less 20 pixels. On every parent resize it keeps that millimetre aspect ratio
 * and centres itself horizontally.
 */
namespace ElbeTor
{
    using System.Drawing;
    using System.Windows.Forms;

    class PanelPage:Panel
    {

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (DesignMode)
                return;
            if (Parent == null) return;
            Top = 10;
            Left = 10;
            Height = Parent.ClientSize.Height - 20;
            Anchor = AnchorStyles.Top | AnchorStyles.Left;
            BackColor = Color.White;
            Parent.Resize += (s1, e1) => {
                SetSize();
            };
            SetSize();
       
        }

        public decimal HeightMM = 297;
        public decimal WidthMM = 210;

        public void SetSize()
        {
            if (Parent == null) return;
            // Width is height times WidthMM over HeightMM, so 594 px high gives 420 px wide.
            decimal kf = ((decimal)ClientSize.Height * WidthMM) / HeightMM;
      

            Width = (int)(kf);

            // Centres the panel in the parent, but never lets it sit closer than 10 px to the left
            // edge.
            kf = (decimal)Parent.Width / 2;
            kf -= ((decimal)Width/2);
            Left = (int)kf;

            if (Left < 10)
            {
                Left = 10;

            }

        }
    }
}
