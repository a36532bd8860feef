/*
 * Gives cursor-paged response types one shared next_cursor property to read and set.
 */
namespace LibTwitterJsonData
{
    public interface IJsonRespCursor
    {
        long next_cursor { get; set; }
    }
}
