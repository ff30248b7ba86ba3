/*
 * Manages batches for the center whose id is in session. On first load with that id present, it
 * fills the technology and faculty drop-downs and the grid of the center's batches. Adding reads
 * the form into the shared Batch field, saves it, rebinds the grid and resets the form. Changing
 * the faculty suggests a batch name. A static web method returns every technology as an array of
 * id and name pairs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using System.Collections.Generic;

public partial class Counsellor_Default : System.Web.UI.Page
{
    /// <summary>
    /// A new page instance serves each request, so this Batch starts fresh and is shared only by
    /// btnAdd_Click and FillBatches within one request.
    /// </summary>
    Batch bat = new Batch();
    /// <summary>
    /// Indexed by month number minus one, so March (3) maps to "Mar".
    /// </summary>
    string[] Month = new string[12] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["centerid"] != null)
        {
            // Lists are bound only on the first request; view state keeps them on postbacks, and
            // rebinding there would reset the user's choices.
            if (!IsPostBack)
            {
                FillTechnologies();
                FillFaculties();
                FillBatches();
            }
        }
        else
            Response.Write("<script>alert('Your Center\\'s session is expired')</script>");
    }

    [WebMethod]
    public static Technology[] GetTechnologies(string country)
    {
        List<Technology> result = new List<Technology>();
        var dt = new Technology().AllTechnologies().AsEnumerable();
        // Copies each row's id and name into a Technology object.
        foreach (DataRow dr in dt)
        {
            result.Add(new Technology()
            {
                techId = Convert.ToInt32(dr["techId"].ToString()),
                techName = dr["techName"].ToString()
            });
        }
        return result.ToArray();
    }
    private void FillTechnologies()
    {
        drpTech.DataSource = new Technology().AllTechnologies();
        drpTech.DataTextField = "techName";
        drpTech.DataValueField = "techId";
        drpTech.DataBind();
        // The placeholder at index 0 is what btnAdd_Click treats as no choice.
        drpTech.Items.Insert(0, "Select Technology");
    }
    private void FillFaculties()
    {
        int cid = Convert.ToInt32(Session["centerid"].ToString());
        drpFac.DataSource = new Faculty().AllFaculty(cid);
        drpFac.DataTextField = "FacName";
        drpFac.DataValueField = "FacID";
        drpFac.DataBind();
        drpFac.Items.Insert(0, "Select Faculty");
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // Leaves without saving if either list is still on its placeholder or no date is given.
        if (drpFac.SelectedIndex == 0 || drpTech.SelectedIndex == 0 || txtsdate.Text == "")
            return;
        bat.BatchName = txtbatchname.Text;
        string days = "";

        foreach (ListItem item in chkDays.Items)
        {
            if (item.Selected == true)
            {
                days = days + item.Text + ",";
            }
        }
        // Drops the trailing comma, so Mon and Wed checked give "Mon,Wed"; with none checked the
        // value stays empty.
        bat.BatchDays = days.Length > 0 ? days.Remove(days.Length - 1) : days;
        bat.facId = Convert.ToInt16(drpFac.SelectedItem.Value);
        bat.StartDate = Convert.ToDateTime(txtsdate.Text);
        bat.center = new Center() { center_id = Convert.ToInt32(Session["centerid"].ToString()) };
        bat.BatchStatus = drpStatus.SelectedItem.Text;
        bat.technology = new Technology() { techId = Convert.ToInt16(drpTech.SelectedItem.Value) };
        bat.counsellor = new Counsellor() { co_id = 1 };

        bat.Add();

        FillBatches();
        Label1.Visible = true;
        Label1.Text = "Batch Added...";
        txtbatchname.Text = "";
        txtsdate.Text = "";
        // Items.Insert with a string gives the placeholder equal text and value, so selecting by
        // that text works.
        drpFac.SelectedValue = "Select Faculty";
        drpTech.SelectedValue = "Select Technology";
        drpStatus.SelectedValue = "Select Status";
        chkDays.ClearSelection();
    }
    private void FillBatches()
    {
        if (Session["centerid"] != null)
        {
            int cid = Convert.ToInt32(Session["centerid"].ToString());
            GridView1.DataSource = bat.AllBatches(cid);
            GridView1.DataBind();
        }
    }
    protected void drpFac_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A name is only built once a date is given and both lists hold a real choice, not the
        // placeholder inserted at index 0.
        if( drpFac.SelectedItem.Text != "Select Faculty" && drpTech.SelectedItem.Text != "Select Technology" && txtsdate.Text != "")
        {
        DateTime d = Convert.ToDateTime(txtsdate.Text);
        // The day is not padded: 5 March, technology "Java" and faculty "F1" give "5Mar_Java_F1".
        txtbatchname.Text = d.Day + Month[d.Month - 1] + "_" + drpTech.SelectedItem.Text + "_" + drpFac.SelectedItem.Text;
        }
    }
}
