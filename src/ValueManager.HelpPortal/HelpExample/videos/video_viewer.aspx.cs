/*
 * Shows a help video chosen by a code passed in the "vp" query-string value. VirtualPathFile reads
 * that code and Page_Load hands it to getVideoFileName. That method loads videos/filenames.xml
 * from the application root into a DataSet, filters its first table by the PageUrl column, and
 * returns the VideoPath of the first match. The result becomes the text of the litVirtualPathFile
 * literal. getVideoFileName2 maps codes to file names from a fixed in-memory table instead. The
 * XML is read again on every request, with nothing cached between requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ValueManager.HelpPortal.videos
{
    public partial class video_viewer : System.Web.UI.Page
    {
        public string VirtualPathFile
        {
            get
            { 
                // Starts as empty, so a request without "vp" yields "" rather than null.
                string fileName = string.Empty;
                // QueryString.Get returns null when the key is absent, and only then is the
                // default kept.
                if (Request.QueryString.Get("vp") != null) {
                    fileName = Request.QueryString.Get("vp");
                }

                return fileName;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every load, postbacks included; when no row matches, the literal gets empty
            // text.
            litVirtualPathFile.Text = this.getVideoFileName(this.VirtualPathFile);
        }


        private string getVideoFileName(string codeName)
        { 
            string fileName = "";
            System.Data.DataSet dsVideos = new System.Data.DataSet();
            // MapPath("~") gives the physical folder of the application root, and the file path
            // below is joined to it with backslashes.
            string root = Server.MapPath("~");

            // ReadXml infers the schema from the file, so repeated elements become rows and their
            // child elements become columns; the method catches no exceptions from it.
            dsVideos.ReadXml(
                string.Format("{0}\\videos\\filenames.xml", root));

            System.Data.DataTable dt = null;
            System.Data.DataRow[] results;

            // A file that yields no tables leaves dt null, so the method returns "".
            if (dsVideos != null && dsVideos.Tables != null && dsVideos.Tables.Count > 0)
            {
                dt = dsVideos.Tables[0];
            }
            if (dt != null)
            {
                // Doubling single quotes escapes them inside the filter's string literal, e.g.
                // code a'b.aspx gives [PageUrl]='a''b.aspx'. A null code is matched as "". Select
                // throws if the table has no PageUrl column.
                results = dt.Select(string.Format("[PageUrl]='{0}'", (codeName ?? string.Empty).Replace("'", "''")));

                if (results != null && results.Length > 0)
                {
                    // Only the first matching row is used, so among rows sharing a PageUrl the
                    // table order decides. A DBNull value converts to "".
                    fileName = results[0]["VideoPath"].ToString();
                }
            }
            return fileName;
        }

        /// <summary>
        /// Maps a code to a video file name from a fixed table. Keys are page paths, tab names
        /// prefixed with Outcome, Initiative or Capability, or page paths with a query string or
        /// trailing "2". Matching is exact and case-sensitive.
        /// </summary>
        private string getVideoFileName2(string codeName)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();

            // Dictionary.Add throws on a duplicate key, so every key added here must stay distinct
            // or each call fails.
            data.Add("Login.aspx", "brmtool login.flv");
            data.Add("Default.aspx", "brmtool main menu.flv");
            data.Add("ResultChain/ListBusinessPlan.aspx", "brmtool business plan.flv");
            data.Add("BusinessPlan/BusinessPlanCreate.aspx", "brmtool business plan.flv");
            data.Add("Layer/Layer_List.aspx", "brmtool layer management.flv");
            data.Add("ResultChain/Diagram.aspx", "brmtool results chain.flv");
            data.Add("General", "brmtool fin outcome general.flv");
            data.Add("Contrib/Alloc", "brmtool generic Contrib_alloc.flv");
            data.Add("Metrics", "brmtool fin outcome metrics.flv");
            data.Add("Risk", "brmtool generic risk.flv");
            data.Add("Status", "brmtool generic status.flv");
            data.Add("Results", "brmtool generic results.flv");

            data.Add("OutcomeGeneral", "brmtool bus outcome general.flv");
            data.Add("OutcomeContrib/Alloc", "brmtool generic contrib_alloc.flv");
            data.Add("OutcomeMetrics", "brmtool bus outcome metrics.flv");
            data.Add("OutcomeBenefit Risk", "brmtool bus outcome benefit risk.flv");
            data.Add("OutcomeStatus", "brmtool generic status.flv");
            data.Add("OutcomeResults", "brmtool generic results.flv");

            data.Add("InitiativeGeneral", "brmtool initiatives general.flv");
            data.Add("InitiativeContrib/Alloc", "brmtool generic Contrib_alloc.flv");
            data.Add("InitiativeSchedule", "brmtool initiatives schedule.flv");
            data.Add("InitiativeDependencies", "brmtool initiatives dependencies.flv");
            data.Add("InitiativeInv Est.", "brmtool initiatives inv_est.flv");
            data.Add("InitiativeInvestment", "brmtool initiatives investment.flv");
            data.Add("InitiativeDelivery Risk", "brmtool initiatives delivery risk.flv");
            data.Add("InitiativeStatus", "brmtool initiatives status.flv");
            data.Add("InitiativeResults", "brmtool initiatives results.flv");

            data.Add("CapabilityGeneral", "brmtool capabilities general.flv");
            data.Add("CapabilityContrib/Alloc", "brmtool generic Contrib_alloc.flv");
            data.Add("CapabilityRisk", "brmtool generic risk.flv");
            data.Add("CapabilityStatus", "brmtool generic status.flv");
            data.Add("CapabilityResults", "brmtool generic results.flv");

            data.Add("CapabilityResultChain/Initiative/ListInitiative.aspx", "brmtool trans initiatives.flv");
            data.Add("BusinessCase/ListInitiativeI.aspx", "brmtool oper initiatives.flv");
            data.Add("Maintenance/Portfolio_List.aspx", "brmtool oper portfolio.flv");
            data.Add("Maintenance/ListOverallPortfolio.aspx", "brmtool overall portfolio.flv");
            data.Add("Maintenance/Program_List.aspx", "brmtool program status.flv");
            data.Add("Maintenance/PortfolioTrans_List.aspx", "brmtool trans. portfolio status.flv");
            // The trailing "2" makes this a separate key from the same page path without it; only
            // that exact text matches it.
            data.Add("Maintenance/Portfolio_List.aspx2", "brmtool oper. portfolio status.flv");
            data.Add("Maintenance/ListOverallPortfolio.aspx2", "brmtool overall portfolio status.flv");
            data.Add("GanttChart/Gantt_List.aspx", "brmtool gantt chart.flv");
            data.Add("Reports/Report_PortfolioList.aspx", "brmtool combined investment.flv");
            // The query string is part of the key, so a lookup must pass "?idf=1" exactly to get
            // this entry.
            data.Add("Reports/Report_PortfolioList.aspx?idf=1", "brmtool combined benefit.flv");
            data.Add("Maintenance/RiskList.aspx", "brmtool risks maintenance.flv");
            data.Add("Maintenance/IssueList.aspx", "brmtool issues maintenance.flv");
            data.Add("Maintenance/ChangeList.aspx", "brmtool changes maintenance.flv");
            data.Add("Maintenance/OpportunityList.aspx", "brmtool future ideas maintenance.flv");
            data.Add("Maintenance/DecisionList.aspx", "brmtool decisions maintenance.flv");
            data.Add("Maintenance/AssumptionList.aspx", "brmtool assumptions maintenance.flv");
            data.Add("ActionItems/ActionItemsM_List.aspx?tId=1", "brmtool manual action items.flv");
            data.Add("Security/ChangePassword.aspx", "brmtool change password.flv");
            data.Add("ActionItems/ActionItemsP_List.aspx", "brmtool my action items.flv");
            data.Add("Company/UpdateCompany.aspx", "brmtool company.flv");
            data.Add("OBS/List.aspx", "brmtool obs.flv");
            data.Add("User/UpdateUser.aspx", "brmtool users.flv");
            data.Add("Maintenance/ManteRol.aspx", "brmtool roles.flv");
            data.Add("Maintenance/ManteGroups.aspx", "brmtool access groups.flv");
            data.Add("Security/MantePermission.aspx", "brmtool permissions.flv");
            data.Add("Maintenance/ManteBusinessGoal.aspx", "brmtool business goal-driver.flv");
            data.Add("ActionItems/ActionItemsA_List.aspx", "brmtool auto action items.flv");
            data.Add("Maintenance/ManteBenefitRisk.aspx", "brmtool benefit risk source.flv");
            data.Add("Maintenance/ManteDeliveryRisk.aspx", "brmtool delivery risk source.flv");
            data.Add("Parameters/ParameterGeneralThresholds.aspx", "brmtool gen thresholds.flv");
            data.Add("Parameters/ParameterInitiativesStatus.aspx", "brmtool init parameters.flv");

            // The indexer throws KeyNotFoundException for an unknown code and
            // ArgumentNullException for null, whereas getVideoFileName returns "" in those cases.
            return data[codeName];
        }
    }
}
