using System.Windows.Forms;


namespace Alvovio.VCS.Wizards
{
    /// <summary>
    /// <para> Implements the wizard step for collecting the SQL Server Database detailed 
    /// monitoring list. It inherits from FormContainer.WizardStep and supplies the page 
    /// that collects the database details from user.</para>
    /// </summary>
    public class SQLDatabaseDetailGUIStep : FormContainer.WizardStep
    {
        private SQLDatabaseDetailPage page = null;

        /// <summary>
        /// Gets the page associated with this step.
        /// </summary>
        /// <returns>SQLDatabaseDetailPage object</returns>

        public override FormContainer.WizardPage GetPage()
        {
            // The page is built on first request and the same instance is returned afterwards, so
            // entered values stay with it.
            if (page == null)
                page = new SQLDatabaseDetailPage();
            return page;
        }
    }
}
