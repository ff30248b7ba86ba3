/// <summary>
/// Carries only a center's id, which Batch.Add stores as center_id.
/// </summary>
public class Center
{
    public int center_id { get; set; }
}
