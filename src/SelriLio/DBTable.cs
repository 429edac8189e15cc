/*
 * Names the database tables for new records, deleted data and failures.
 */
using MySql.Data.MySqlClient;

namespace SelriLio
{
    public enum DBTable
    {
        MEDITMO3NEW,
        MEDITMO3DeletedDatas,
        MEDITMO3FAIL,
    }
}
