/*
 * Lists which input a next pass uses; -1 means unset.
 */
namespace LibTwitterJsonData
{
    public enum EnmNextPassInput
    {
        NOT_SET = -1,

        ORIGINAL = 0,
        PREV_RESP = 1,
        BOTH = 2,
    }
}
