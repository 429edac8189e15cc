/*
 * Defines the or/and search operators and a single failure-table group.
 */
namespace SelriLio
{
    public enum SearchOperator
    {
        or,and
    }

    public enum FAIL_TABLE_GROUP
    {
        FirmwareDownload,
    }
}
