/*
 * Carries a technology's id and name; AllTechnologies lists every row ordered by techId.
 */
using System.Data;

public class Technology
{
    public int techId { get; set; }
    public string techName { get; set; }

    public DataTable AllTechnologies()
    {
        return Db.Run("select techId, techName from Technology order by techId");
    }
}
