/*
 * Collects SQL instance entries for a wizard step. When the page first becomes active, it takes a
 * writable dataset from the step object. Each click of the add-instance button then writes the
 * typed name, ID, service choices and listed volumes into that dataset, shows the instance in a
 * list and clears the inputs. OnSetActive must run before that button is used, because the dataset
 * is null until then.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Alvovio.VCS.Wizards;
using CCCommonInterfaces;

namespace Alvovio.VCS.Wizards
{
    public partial class SQLInstancePage : FormContainer.WizardPageStep
    {
        public SQLInstancePage()
        {
            InitializeComponent();

        }

        SQLWizardStep sqlWizardStep = new SQLWizardStep();
        SQLWizardStepRep sqlWizardStepRep = null;

        public override bool OnSetActive()
        {
            // The dataset is fetched only once, so rows added on earlier visits stay in the same
            // object. The cast gives null if GetDataRW returns another DataSet type.
            if (null == sqlWizardStepRep)
            {
                DataSet d = null;
                ((CStep)sqlWizardStep).GetDataRW(ref d);
                sqlWizardStepRep = d as SQLWizardStepRep;
            }
            return base.OnSetActive();
        }

        private void AddVolume_Click(object sender, EventArgs e)
        {
            // Volumes are only gathered on screen here and reach the dataset when an instance is
            // added. Empty text is added as it stands.
            VolumeList.Items.Add(VolumeName.Text);
            VolumeName.Text = "";
        }

        public override int OnWizardNext()
        {
            return base.OnWizardNext();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            sqlWizardStepRep.RegRepVolume.AddRegRepVolumeRow(RegRepVolume.Text);

            // The instance is kept, as selected, with its ID, its services and the volumes it
            // uses; a discovered instance of the same name is updated.
            DataRow[] foundRow = sqlWizardStepRep.SQLServer.Select("InstanceName = '" + InstanceName.Text + "'");
            // A row with this name is reused and edited in place; otherwise a new detached row is
            // filled first and added below.
            SQLWizardStepRep.SQLServerRow instanceRow = (SQLWizardStepRep.SQLServerRow)(foundRow.Length > 0 ? foundRow[0] : sqlWizardStepRep.SQLServer.NewRow());
            instanceRow.InstanceName = InstanceName.Text;
            instanceRow.InstanceID = InstanceID.Text;
            instanceRow.IsSelected = true;
            instanceRow.IsAgSelected = AgentServiceCheck.Checked;
            instanceRow.IsAnalysisSelected = AnalysisCheck.Checked;
            instanceRow.IsMSSearchSelected = MSSearchCheck.Checked;
            if (foundRow.Length == 0)
            {
                sqlWizardStepRep.SQLServer.AddSQLServerRow(instanceRow);
            }
            // Each listed volume becomes its own row keyed by the instance name.
            foreach (ListViewItem volume in VolumeList.Items)
            {
                sqlWizardStepRep.Volume.Rows.Add(volume.Text, instanceRow.InstanceName);
            }

            // An empty name is listed as the default instance, while the row keeps the empty name.
            if (string.IsNullOrEmpty(InstanceName.Text))
            {
                InstanceList.Items.Add("Default instance");
            }
            else
            {
                InstanceList.Items.Add(InstanceName.Text);
            }

            // RegRepVolume keeps its text, so it is added as a new row on each click.
            InstanceID.Text = "";
            InstanceName.Text = "";
            VolumeList.Items.Clear();

        }
    }
}
