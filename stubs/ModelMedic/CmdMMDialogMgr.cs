// Stand-in for Model Medic, a separate product of the maker shipped as its own assembly.
// Its command opens a plain "Model Medic" window and succeeds when the window is closed.
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace ModelMedic.ExternalCommand
{
    public class CmdMMDialogMgr : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            using (var form = new ModelMedic.WindowsForms.frmModelMedic())
            {
                form.ShowDialog();
            }
            return Result.Succeeded;
        }
    }
}

namespace ModelMedic.WindowsForms
{
    public class frmModelMedic : System.Windows.Forms.Form
    {
        public frmModelMedic()
        {
            Text = "Model Medic";
            ClientSize = new Size(360, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label
            {
                Text = "Model Medic stand-in: the Model Medic product is not part of this repository.",
                Location = new Point(12, 12),
                Size = new Size(336, 60)
            });
            var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Location = new Point(273, 85) };
            Controls.Add(close);
            CancelButton = close;
        }
    }
}
