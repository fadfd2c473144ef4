namespace GallaTor.Update;

/// <summary>
/// Read from update.json as numbers: Add is 0 and Remove is 1.
/// </summary>
public enum UpdateAction
{
    Add,
    Remove
}
