/*
 * Generic base that turns a model type T and one MySQL table into parameterized SQL by matching
 * T's public property names to the table's columns. Reads map every property that has a same-named
 * column in the result row, while writes use ColumnProps, learned once per instance from an empty
 * query on the table. Each write has an overload that takes the caller's connection and
 * transaction so several writes can share one transaction; the simpler overloads open and dispose
 * their own connection. Values always travel as parameters, but table, key, column, where and
 * order text are joined into the SQL string as given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using MySqlConnector;

namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 各表共用的数据访问方法: 由模型的属性与表的列生成参数化SQL
    /// </summary>
    public abstract class DalBase<T> where T : class, new()
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; }
        /// <summary>
        /// The primary key column. Insert, Update and SaveBySourceId look for an int property with
        /// this name among ColumnProps, ignoring case, and First throws InvalidOperationException
        /// when none exists.
        /// </summary>
        protected readonly string KeyName;
        /// <summary>
        /// Static, so one array per closed type T is shared by all instances. It holds every public
        /// property of T, inherited ones included, whether or not the table has such a column.
        /// </summary>
        private static readonly PropertyInfo[] Props = typeof(T).GetProperties();
        /// <summary>
        /// Cache behind ColumnProps. It is null until the first read and then reused for the life
        /// of the instance, so a column added to the table later is only seen by a new instance.
        /// </summary>
        private PropertyInfo[] columnProps;

        /// <summary>
        /// Both names are pasted into the SQL text unquoted, so they must be valid MySQL
        /// identifiers.
        /// </summary>
        protected DalBase(string tableName, string keyName)
        {
            TableName = tableName;
            KeyName = keyName;
        }

        /// <summary>
        /// 模型中是表的列的属性(其余属性不写入)
        /// </summary>
        protected PropertyInfo[] ColumnProps
        {
            get
            {
                if (columnProps == null)
                {
                    // limit 0 returns no rows, but the DataTable still carries the column schema,
                    // so one cheap round trip yields the column names.
                    DataColumnCollection cols = DbHelperMySQL.Query("select * from " + TableName + " limit 0").Tables[0].Columns;
                    // Properties with no matching column are dropped here, so Insert and Update
                    // never write them.
                    columnProps = Props.Where(p => cols.Contains(p.Name)).ToArray();
                }
                return columnProps;
            }
        }

        protected static string Where(string strWhere)
        {
            // Null, empty or whitespace gives no clause. Otherwise the text goes in unchanged, so
            // "CarCode='x'" becomes " where CarCode='x'".
            return string.IsNullOrWhiteSpace(strWhere) ? "" : " where " + strWhere;
        }

        protected static MySqlParameter P(string name, object value)
        {
            // Every value parameter in this class is built through this one helper.
            return DbHelperMySQL.Param(name, value);
        }

        /// <summary>
        /// 得到最大ID(下一个可用的ID)
        /// </summary>
        public virtual int GetMaxId()
        {
            // Returns the largest key plus one: keys 3 and 7 give 8, and an empty table gives 1.
            // The value is only read, and nothing is reserved.
            return LargestId() + 1;
        }

        /// <summary>
        /// 表中最大的ID, 没有时为0
        /// </summary>
        protected int LargestId()
        {
            // On an empty table max returns NULL; ifnull turns it into 0 so Convert.ToInt32 always
            // receives a number.
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select ifnull(max(" + KeyName + "),0) from " + TableName));
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            // Runs count(1) with the key bound as a parameter; any count above zero means the row
            // exists.
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select count(1) from " + TableName + " where " + KeyName + "=@id", P("@id", id))) > 0;
        }

        /// <summary>
        /// 增加一条数据, 返回记录ID(主键为0时由自增生成)
        /// </summary>
        protected int Insert(T model)
        {
            // Opens a connection only for this insert and disposes it afterwards; no transaction
            // is used.
            using (MySqlConnection conn = new MySqlConnection(DbHelperMySQL.connectionString))
            {
                conn.Open();
                return Insert(model, conn, null);
            }
        }

        /// <summary>
        /// 在给定连接与事务中增加一条数据, 返回记录ID
        /// </summary>
        public int Insert(T model, MySqlConnection conn, MySqlTransaction tran)
        {
            // The lookup ignores case, so a KeyName of "recordid" still finds a RecordID property.
            PropertyInfo key = ColumnProps.First(p => string.Equals(p.Name, KeyName, StringComparison.OrdinalIgnoreCase));
            // The unboxing cast needs the key property to hold an int; a long key throws
            // InvalidCastException.
            int keyValue = (int)key.GetValue(model);
            // A key of 0 leaves the key column out so that MySQL auto-increment assigns it. A
            // nonzero key is inserted as given, so RecordID 25 is written as 25.
            PropertyInfo[] props = ColumnProps.Where(p => p != key || keyValue != 0).ToArray();
            // The insert and a trailing select last_insert_id() run as one command, so the
            // generated key comes back in the same round trip.
            string sql = "insert into " + TableName + "(" + string.Join(",", props.Select(p => p.Name)) + ") values ("
                + string.Join(",", props.Select(p => "@" + p.Name)) + "); select last_insert_id();";
            using (MySqlCommand cmd = new MySqlCommand(sql, conn, tran))
            {
                // Each parameter name is "@" plus the property name, matching the placeholders
                // built above one for one.
                cmd.Parameters.AddRange(props.Select(p => P("@" + p.Name, p.GetValue(model))).ToArray());
                object obj = cmd.ExecuteScalar();
                // An explicit key is returned unchanged; the scalar from last_insert_id is used
                // only for key 0.
                return keyValue != 0 ? keyValue : Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(T model)
        {
            // Opens its own connection for this update, without a transaction.
            using (MySqlConnection conn = new MySqlConnection(DbHelperMySQL.connectionString))
            {
                conn.Open();
                return Update(model, conn, null);
            }
        }

        /// <summary>
        /// 在给定连接与事务中更新一条数据
        /// </summary>
        public bool Update(T model, MySqlConnection conn, MySqlTransaction tran)
        {
            // Every column except the key goes into the SET list, so all column properties are
            // overwritten, including ones the caller left at their default values.
            PropertyInfo[] props = ColumnProps.Where(p => !string.Equals(p.Name, KeyName, StringComparison.OrdinalIgnoreCase)).ToArray();
            PropertyInfo key = ColumnProps.First(p => string.Equals(p.Name, KeyName, StringComparison.OrdinalIgnoreCase));
            // A table with only the key column has nothing to set, so the result is just whether
            // that key exists.
            if (props.Length == 0)
                return Exists((int)key.GetValue(model));
            // The key is bound as @key, apart from the SET parameters.
            string sql = "update " + TableName + " set " + string.Join(",", props.Select(p => p.Name + "=@" + p.Name)) + " where " + KeyName + "=@key";
            using (MySqlCommand cmd = new MySqlCommand(sql, conn, tran))
            {
                cmd.Parameters.AddRange(props.Select(p => P("@" + p.Name, p.GetValue(model))).ToArray());
                cmd.Parameters.Add(P("@key", key.GetValue(model)));
                // True when the statement reports at least one affected row; a missing key gives
                // false.
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        /// <summary>
        /// 按 source_id 保存每一项: 有该 source_id 的记录时更新, 否则连同 source_id 增加; 全部保存时为true
        /// </summary>
        protected bool SaveBySourceId(IEnumerable<T> items)
        {
            PropertyInfo key = ColumnProps.First(p => string.Equals(p.Name, KeyName, StringComparison.OrdinalIgnoreCase));
            bool result = true;
            foreach (T item in items)
            {
                // T must have a property named exactly source_id, because GetProperty is
                // case-sensitive and calling GetValue on its null result throws
                // NullReferenceException.
                object sourceId = typeof(T).GetProperty("source_id").GetValue(item);
                // Finds the first existing key with this source_id; null means no such row exists
                // yet.
                object id = DbHelperMySQL.GetSingle("select " + KeyName + " from " + TableName + " where source_id=@sid limit 1", P("@sid", sourceId));
                // Overwrites the key on the caller's item. It becomes 0 so that Insert lets
                // auto-increment assign a key, or the found key so that Update targets that row.
                key.SetValue(item, id == null ? 0 : Convert.ToInt32(id));
                // &= keeps the loop going after a failure but makes the result false. Each save
                // uses its own connection, so rows saved before a failure stay saved. An empty
                // sequence returns true.
                result &= id == null ? Insert(item) > 0 : Update(item);
            }
            return result;
        }

        /// <summary>
        /// 符合条件的第一条记录, 没有时为null
        /// </summary>
        protected T GetModelWhere(string condition, params MySqlParameter[] parms)
        {
            // condition must not be empty, because where is always written. With limit 1 and no
            // order by, MySQL decides which matching row comes back.
            DataSet ds = DbHelperMySQL.Query("select * from " + TableName + " where " + condition + " limit 1", parms);
            return ds.Tables[0].Rows.Count > 0 ? DataRowToModel(ds.Tables[0].Rows[0]) : null;
        }

        /// <summary>
        /// 是否有符合条件的记录
        /// </summary>
        protected bool ExistsWhere(string condition, params MySqlParameter[] parms)
        {
            // condition is required here as well, and parms bind any @ names it uses.
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select count(1) from " + TableName + " where " + condition, parms)) > 0;
        }

        /// <summary>
        /// 删除符合条件的记录, 有删除时为true
        /// </summary>
        protected bool DeleteWhere(string condition, params MySqlParameter[] parms)
        {
            // True only when at least one row was deleted.
            return DbHelperMySQL.ExecuteSql("delete from " + TableName + " where " + condition, parms) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id)
        {
            // False when no row has that key.
            return DbHelperMySQL.ExecuteSql("delete from " + TableName + " where " + KeyName + "=@id", P("@id", id)) > 0;
        }

        /// <summary>
        /// 批量删除数据, idlist 为逗号分隔的ID
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // Each item is trimmed of spaces and single quotes and then parsed, so "3, '5',7"
            // gives 3, 5 and 7. An empty item, such as one left by a trailing comma, or any
            // non-numeric text makes int.Parse throw FormatException.
            int[] ids = idlist.Split(',').Select(s => int.Parse(s.Trim().Trim('\''))).ToArray();
            // One placeholder is made per id, giving for example "in (@id0,@id1,@id2)", so the
            // list itself never enters the SQL text.
            string sql = "delete from " + TableName + " where " + KeyName + " in (" + string.Join(",", ids.Select((id, i) => "@id" + i)) + ")";
            // Parameters use the same index as their placeholders; the result is true when any row
            // was deleted.
            return DbHelperMySQL.ExecuteSql(sql, ids.Select((id, i) => P("@id" + i, id)).ToArray()) > 0;
        }

        /// <summary>
        /// 得到一个对象实体, 没有时为null
        /// </summary>
        public T GetModel(int id)
        {
            // Matches on the key with limit 1 and returns null when no row matches.
            DataSet ds = DbHelperMySQL.Query("select * from " + TableName + " where " + KeyName + "=@id limit 1", P("@id", id));
            return ds.Tables[0].Rows.Count > 0 ? DataRowToModel(ds.Tables[0].Rows[0]) : null;
        }

        /// <summary>
        /// 获得数据列表, strWhere 原样接在 where 后
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns all columns, and all rows when strWhere is blank.
            return DbHelperMySQL.Query("select * from " + TableName + Where(strWhere));
        }

        /// <summary>
        /// 获得前几行数据(Top 为0时全部)
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            string sql = "select * from " + TableName + Where(strWhere);
            // order by is added only for non-blank text, which goes in as written, for example
            // "Crdtm desc".
            if (!string.IsNullOrWhiteSpace(filedOrder))
                sql += " order by " + filedOrder;
            // A Top of 0 or less returns every row; a Top of 10 appends limit 10 after the order.
            if (Top > 0)
                sql += " limit " + Top;
            return DbHelperMySQL.Query(sql);
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // A blank strWhere counts the whole table.
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select count(1) from " + TableName + Where(strWhere)));
        }

        /// <summary>
        /// 分页获取数据列表: 第 startIndex 至 endIndex 行(从1起)
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // A blank orderby falls back to the highest key first.
            string order = string.IsNullOrWhiteSpace(orderby) ? KeyName + " desc" : orderby;
            // Turns 1-based bounds into limit offset, count. startIndex 11 and endIndex 20 give
            // skip 10 and take 10. startIndex 0 gives skip 0, and an endIndex below startIndex
            // gives take 0 and no rows.
            return DbHelperMySQL.Query("select * from " + TableName + Where(strWhere) + " order by " + order + " limit @skip, @take",
                P("@skip", Math.Max(startIndex - 1, 0)), P("@take", Math.Max(endIndex - startIndex + 1, 0)));
        }

        /// <summary>
        /// 执行给定的查询语句
        /// </summary>
        public DataSet GetDataSet(string strSql)
        {
            // Runs strSql exactly as given; the table name and key play no part.
            return DbHelperMySQL.Query(strSql);
        }

        /// <summary>
        /// 更新上传标志
        /// </summary>
        public bool UpdateUploadState(int recordID, bool IsUpload)
        {
            // The table must have an IsUpload column; the result is true when the update reached a
            // row.
            return SetColumn("IsUpload", recordID, IsUpload);
        }

        /// <summary>
        /// 设置一条记录的一列
        /// </summary>
        protected bool SetColumn(string column, int id, object value)
        {
            // The column name is joined into the SQL, while the value and the key are bound as
            // parameters.
            return DbHelperMySQL.ExecuteSql("update " + TableName + " set " + column + "=@value where " + KeyName + "=@id", P("@value", value), P("@id", id)) > 0;
        }

        /// <summary>
        /// 得到一个对象实体: 取行中与属性同名的列
        /// </summary>
        public T DataRowToModel(DataRow row)
        {
            // Uses all of T's properties, not ColumnProps, so rows from joins or views with extra
            // or missing columns still map. Columns absent from the row, or holding DBNull, leave
            // the property at its default, such as null, 0 or false.
            T model = new T();
            foreach (PropertyInfo p in Props)
            {
                if (row.Table.Columns.Contains(p.Name) && row[p.Name] != DBNull.Value)
                    p.SetValue(model, ToType(row[p.Name], p.PropertyType));
            }
            return model;
        }

        /// <summary>
        /// 把表的每一行转成实体
        /// </summary>
        public List<T> DataViewToList(DataTable dt)
        {
            // Keeps the row order; an empty table gives an empty list.
            return dt.Rows.Cast<DataRow>().Select(DataRowToModel).ToList();
        }

        private static object ToType(object value, Type type)
        {
            // Unwraps Nullable so that an int? property converts as int.
            type = Nullable.GetUnderlyingType(type) ?? type;
            // A non-bool value for a bool property, such as a tinyint 1 or text, becomes true only
            // for "1" or "true" in any casing; 0, "2" or "yes" give false.
            if (type == typeof(bool) && !(value is bool))
            {
                string text = value.ToString();
                return text == "1" || text.ToLower() == "true";
            }
            // A DateTime value becomes text in yyyy-MM-dd HH:mm:ss form; any other value uses
            // ToString.
            if (type == typeof(string))
                return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : value.ToString();
            // All other types go through Convert.ChangeType, for example a long column into an int
            // property. A value that doesn't fit throws, such as OverflowException for a long
            // beyond the int range.
            return Convert.ChangeType(value, type);
        }
    }
}
