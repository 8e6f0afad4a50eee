/*
 * Validation result codes: rejections use 0–2, acceptances 3–5, and conditional results 6–9.
 */
namespace CalneVia
{
    public enum ValidationStatusCode
    {
       CONDITIONAL_INSTALLUPGRADE=9, CONDITIONAL_UPGRADE=8, 
        CONDITIONAL_INSTALL=7,CONDITIONAL_OK=6, UPGRADE_OK=5, INSTALL_OK=4, OK=3, 
        /// <summary>
        /// REJECT is 0, so an unassigned field of this type defaults to REJECT.
        /// </summary>
        REJECT_INSTALL=2, REJECT_UPGRADE=1, REJECT=0
   }

}
