/*
 * Reads and writes Batch rows through Db.Run, passing values in the order they bind to @p0, @p1
 * and on.
 */
using System;
using System.Data;

public class Batch
{
    public string BatchName { get; set; }
    public string BatchDays { get; set; }
    public int facId { get; set; }
    public DateTime StartDate { get; set; }
    public Center center { get; set; }
    public string BatchStatus { get; set; }
    public Technology technology { get; set; }
    public Counsellor counsellor { get; set; }

    public void Add()
    {
        // Needs technology, center and counsellor set, since their ids fill techId, center_id and
        // co_id.
        Db.Run("insert into Batch (BatchName, BatchDays, facId, StartDate, BatchStatus, techId, center_id, co_id) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
            BatchName, BatchDays, facId, StartDate, BatchStatus, technology.techId, center.center_id, counsellor.co_id);
    }

    public DataTable AllBatches(int centerId)
    {
        // Inner joins leave out batches lacking a matching technology or faculty row.
        return Db.Run("select BatchName, BatchDays, techName, FacName, StartDate, BatchStatus from Batch join Technology using (techId)"
            + " join Faculty using (facId) where Batch.center_id = @p0 order by BatchId", centerId);
    }
}
