/// <summary>
/// Carries only a counsellor's id, which Batch.Add stores as co_id.
/// </summary>
public class Counsellor
{
    public int co_id { get; set; }
}
