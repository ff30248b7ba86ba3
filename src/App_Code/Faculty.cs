/*
 * Lists one center's faculty ids and names, ordered by FacID.
 */
using System.Data;

public class Faculty
{
    public DataTable AllFaculty(int centerId)
    {
        return Db.Run("select FacID, FacName from Faculty where center_id = @p0 order by FacID", centerId);
    }
}
