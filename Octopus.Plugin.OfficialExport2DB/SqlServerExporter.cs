/*
 * Writes a DataTable into a SQL Server table, choosing the method by whether the mappings carry
 * key fields. Without key fields, Append bulk-copies the whole table inside a transaction and
 * retries up to three times. With key fields, it builds one IF EXISTS UPDATE ELSE INSERT script
 * and runs it once per row, using that row's values as parameters. Both paths first turn blank
 * values bound for numeric or date-like target types into DBNull. The private AppendAction and
 * sizing helpers build the same kinds of statements as batched text with galdebexCol parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;

namespace Octopus.Plugin.OfficialExport2DB
{
    internal class SqlServerExporter : BaseDatabaseExporter
    {
        #region Constructors
        internal SqlServerExporter()
            : base(DatabaseType.SqlServer)
        {
            // Defaults the database to master; GetConnection switches to whatever DatabaseName
            // holds at the time it opens a connection.
            DatabaseName = "master";
        }
        #endregion

        #region IDatabaseExporter Members
        public override void Append(DataTable source, string target, List<DataMapping> mappings, bool ignoreErrorOnInsert)
        {
            #region BulkCopy

            // Null or empty input is a no-op, so neither path opens a connection.
            if (source == null || source.Rows == null || source.Rows.Count == 0)
            {
                return;
            }
            try
            {
                // Key fields choose the path: none means a plain bulk insert, and one or more
                // means a per-row upsert.
                var keyFields = GetKeyFields(mappings);
                if (keyFields == null || keyFields.Count == 0)
                {
                    // count numbers the attempts from 1 to 3. The finally block raises it after
                    // every attempt, including the successful one that breaks out.
                    int count = 1;
                    // One connection serves all attempts. Each attempt gets its own transaction
                    // and SqlBulkCopy, so a rolled-back attempt leaves no rows behind.
                    using (SqlConnection conn = (SqlConnection)GetConnection())
                    {
                        while (count <= 3)
                        {
                            using (SqlTransaction transaction = conn.BeginTransaction())
                            {
                                // CheckConstraints makes the server enforce the table's
                                // constraints during the copy, so a single violating row fails the
                                // whole attempt.
                                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, transaction))
                                {
                                    try
                                    {
                                        // The brackets plus EscapeName let a table name contain
                                        // spaces or a closing bracket; for example, target a]b
                                        // becomes [a]]b].
                                        bulkCopy.DestinationTableName = string.Format("[{0}]", EscapeName(target));
                                        foreach (var item in mappings)
                                        {
                                            // Mappings whose source column is absent are skipped
                                            // for the copy and for the blank-to-null pass below.
                                            if (source.Columns.Contains(item.SourceField))
                                            {
                                                bulkCopy.ColumnMappings.Add(item.SourceField, item.TargetField);
                                            }
                                            // The type check is a substring test on the lowercased
                                            // target type. So datetime, smallint, bigint and
                                            // decimal(18,2) all match, while varchar and nvarchar
                                            // do not.
                                            if (source.Columns.Contains(item.SourceField) && !string.IsNullOrEmpty(item.TargetFieldType))
                                            {
                                                string fieldType = item.TargetFieldType.ToLower();
                                                if (fieldType.Contains("date") || fieldType.Contains("time") || fieldType.Contains("int")
                                                        || fieldType.Contains("number") || fieldType.Contains("float") || fieldType.Contains("double")
                                                        || fieldType.Contains("bit") || fieldType.Contains("money")
                                                        || fieldType.Contains("decimal") || fieldType.Contains("year") || fieldType.Contains("numeric") || fieldType.Contains("real"))
                                                {
                                                    foreach (var row in source.Rows)
                                                    {
                                                        var dataRowField = row as DataRow;
                                                        // A cell counts as blank when it is null, DBNull or
                                                        // an empty string, because DBNull.ToString() returns
                                                        // an empty string. Such cells are overwritten in the
                                                        // source table itself, so the caller's DataTable is
                                                        // changed, and each retry repeats the pass.
                                                        if (string.IsNullOrEmpty(dataRowField[item.SourceField] == null ? "" : dataRowField[item.SourceField].ToString()))
                                                        {
                                                            //目标字段为数字或日期类型
                                                            //这是当源数据为空字符串时，直接写入目标字段会出错
                                                            //所以这里对数据进行处理
                                                            dataRowField[item.SourceField] = DBNull.Value;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Because explicit ColumnMappings are present, unmapped
                                        // source columns are left out of the copy. The commit runs
                                        // only after the whole table has been written.
                                        bulkCopy.WriteToServer(source);
                                        transaction.Commit();
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        LogError("SqlServerExporter");
                                        LogError(ex);
                                        // A failed attempt is logged and rolled back. The first
                                        // two failures fall through to another attempt; the third
                                        // rethrows to the outer catch, which logs it again and
                                        // rethrows it to the caller.
                                        transaction.Rollback();
                                        if (count >= 3)
                                        {
                                            throw ex;
                                        }
                                    }
                                    finally
                                    {
                                        count++;
                                    }
                                }
                            }
                        }
                    }
                    // The bulk path ends here, so the keyed script below is built only when key
                    // fields exist.
                    return;
                }
                #endregion

                #region 带关键列
                // In the template, {0} is the existence check, {1} the UPDATE and {2} the INSERT.
                // It is filled in once for all rows, because only the parameter values change from
                // row to row.
                string scriptFormat = "";
                StringBuilder scriptInsertOrUpdateFormat = new StringBuilder();
                scriptInsertOrUpdateFormat.AppendLine("IF EXISTS({0})");
                scriptInsertOrUpdateFormat.AppendLine("BEGIN");
                scriptInsertOrUpdateFormat.AppendLine("   {1}");
                scriptInsertOrUpdateFormat.AppendLine("END");
                scriptInsertOrUpdateFormat.AppendLine("ELSE");
                scriptInsertOrUpdateFormat.AppendLine("BEGIN");
                scriptInsertOrUpdateFormat.AppendLine("	 {2}");
                scriptInsertOrUpdateFormat.AppendLine("END");
                StringBuilder scriptWhere = new StringBuilder(" WHERE 1=1 ");
                Dictionary<string, string> fieldMapParameter = new Dictionary<string, string>();
                // Parameter names follow the mapping order: p0, p1 and so on. The map is keyed by
                // target field, so two mappings with the same target share the name given to the
                // later one.
                int i = 0;
                foreach (var item in mappings)
                {
                    string parameterName = string.Format("p{0}", i);
                    fieldMapParameter[item.TargetField] = parameterName;
                    i++;
                }
                // Every key field's target must appear among the mappings' targets, or the
                // dictionary lookup throws KeyNotFoundException and Append fails.
                foreach (var item in keyFields)
                {
                    scriptWhere.AppendLine(string.Format("AND [{0}]=@{1}", EscapeName(item.TargetField), fieldMapParameter[item.TargetField]));
                }
                // WHERE 1=1 lets every key condition start with AND. For example, target Orders
                // with mappings Id and Name and key Id gives SELECT 1 FROM [Orders] WHERE 1=1 AND
                // [Id]=@p0.
                string selectScriptFormat = string.Format("SELECT 1 FROM [{0}] {1}", EscapeName(target), scriptWhere.ToString());
                StringBuilder sbInsert = new StringBuilder();
                sbInsert.AppendLine(string.Format("INSERT INTO [{0}] (", EscapeName(target)));
                StringBuilder sbUpdate = new StringBuilder();
                sbUpdate.AppendLine(string.Format("UPDATE [{0}] SET ", EscapeName(target)));
                foreach (var item in mappings)
                {
                    sbInsert.Append(string.Format("[{0}],", EscapeName(item.TargetField)));
                    // The SET list covers every mapped column, key columns included. It reuses the
                    // key WHERE, so only rows matching the key are updated.
                    sbUpdate.Append(string.Format("[{0}] = @{1},", EscapeName(item.TargetField), fieldMapParameter[item.TargetField]));
                }
                // Each Remove drops the trailing comma left by the loop that built the list.
                sbUpdate.Remove(sbUpdate.Length - 1, 1);
                sbUpdate.AppendLine(scriptWhere.ToString());

                sbInsert.Remove(sbInsert.Length - 1, 1);
                sbInsert.AppendLine(") VALUES(");
                foreach (var item in mappings)
                {
                    sbInsert.Append(string.Format("@{0},", fieldMapParameter[item.TargetField]));
                }
                sbInsert.Remove(sbInsert.Length - 1, 1);
                sbInsert.AppendLine(")");
                // Continuing the example, the script reads IF EXISTS(SELECT ...) BEGIN UPDATE
                // [Orders] SET [Id] = @p0,[Name] = @p1 WHERE ... END ELSE BEGIN INSERT INTO
                // [Orders] ([Id],[Name]) VALUES(@p0,@p1) END.
                scriptFormat = string.Format(scriptInsertOrUpdateFormat.ToString(), selectScriptFormat, sbUpdate.ToString(), sbInsert.ToString());
                // Each row runs as its own command, with no transaction in this method. A failure
                // part-way leaves the earlier rows written and stops at the failing row.
                foreach (var row in source.Rows)
                {
                    var dataRowField = row as DataRow;
                    // A new parameter list is built for each row, since every parameter carries
                    // one row's value.
                    var parameters = new List<IDbDataParameter>();
                    foreach (var item in mappings)
                    {
                        var parameter = new SqlParameter();
                        parameter.ParameterName = fieldMapParameter[item.TargetField];
                        // A mapped column that is absent from the source is sent as DBNull instead
                        // of failing the row.
                        if (source.Columns.Contains(item.SourceField))
                        {
                            parameter.Value = dataRowField[item.SourceField];
                        }
                        else
                        {
                            parameter.Value = DBNull.Value;
                        }
                        // The value set above, so a missing source column reads as DBNull, which is
                        // empty.
                        var value = parameter.Value == null ? "" : parameter.Value.ToString();
                        if (!string.IsNullOrEmpty(item.TargetFieldType)
                            && string.IsNullOrEmpty(value))
                        {
                            string fieldType = item.TargetFieldType.ToLower();
                            if (fieldType.Contains("date") || fieldType.Contains("time") || fieldType.Contains("int")
                                    || fieldType.Contains("number") || fieldType.Contains("float") || fieldType.Contains("double")
                                    || fieldType.Contains("bit") || fieldType.Contains("money")
                                    || fieldType.Contains("decimal") || fieldType.Contains("year") || fieldType.Contains("numeric") || fieldType.Contains("real"))
                            {
                                //目标字段为数字或日期类型
                                //这是当源数据为空字符串时，直接写入目标字段会出错
                                //所以这里对数据进行处理
                                parameter.Value = DBNull.Value;
                            }
                        }
                        parameters.Add(parameter);
                    }
                    ExecuteNoQuary(scriptFormat, parameters);
                }
            }
            catch (Exception ex)
            {
                // Errors from either path are logged and rethrown, so the caller sees every
                // failure; the bulk path's final failure is therefore logged twice.
                LogError(ex);
                throw ex;
            }
            #endregion
        }

        #endregion

        #region
        protected override string ShowDatabasesScript
        {
            get { return ListDatabasesScript; }
        }

        protected override IDbConnection GetConnection()
        {
            // The connection is opened here and returned to the caller, who must dispose it;
            // Append does so with a using block.
            IDbConnection conn = new SqlConnection(ConnectionString);
            conn.Open();
            // A failed switch is swallowed, so the connection stays on the database that the
            // connection string names.
            if (!string.IsNullOrEmpty(DatabaseName))
            {
                try
                {
                    conn.ChangeDatabase(DatabaseName);
                }
                catch (Exception)
                {
                }
            }
            return conn;
        }

        protected override IDbDataAdapter GetDataAdapter()
        {
            return new SqlDataAdapter();
        }

        /// <summary>
        /// Doubling the closing bracket is SQL Server's escape inside a bracketed identifier. The
        /// result is valid only within surrounding brackets, which every call in this class adds. A
        /// null name is returned unchanged.
        /// </summary>
        private static string EscapeName(string name)
        {
            return name == null ? name : name.Replace("]", "]]");
        }
        #endregion

        #region 批量添加
        /// <summary>
        /// Builds one SQL batch for the whole table and runs it with a single parameter list.
        /// Without key fields, each row becomes its own INSERT. With key fields, rows are first
        /// grouped by key and each group becomes an IF EXISTS upsert. Target names are written as
        /// given, without brackets, while column names are bracketed but not escaped.
        /// </summary>
        private void AppendAction1(DataTable source, string target, List<DataMapping> mappings, bool ignoreErrorOnInsert)
        {
            var keyFields = GetKeyFields(mappings);
            Dictionary<string, DataRow> dicRows = new Dictionary<string, DataRow>();
            StringBuilder appendSql = new StringBuilder();
            try
            {
                // When errors must not be ignored, the batch is wrapped in BEGIN TRY, so the CATCH
                // block appended later re-raises the first failure with its original message and
                // severity.
                if (keyFields == null || keyFields.Count == 0)
                {
                    //不带关键列，直接添加
                    //拼SQL
                    if (ignoreErrorOnInsert == false)
                    {
                        appendSql.AppendLine("begin try");
                    }
                    List<IDbDataParameter> parameters = new List<IDbDataParameter>();
                    int parameterIndex = 0;
                    foreach (DataRow row in source.Rows)
                    {
                        appendSql.AppendLine(string.Format("INSERT INTO {0} (", target));
                        foreach (DataMapping item in mappings)
                        {
                            appendSql.Append(string.Format("[{0}],", item.TargetField));
                        }
                        appendSql.Remove(appendSql.Length - 1, 1);
                        appendSql.AppendLine(") VALUES");
                        appendSql.AppendLine("(");
                        foreach (DataMapping item in mappings)
                        {
                            // The counter runs across all rows, so the names galdebexCol1,
                            // galdebexCol2 and so on are unique in the batch. Rows times mappings
                            // is therefore the parameter count for the single command.
                            parameterIndex++;
                            appendSql.Append(string.Format("@{0},", "galdebexCol" + parameterIndex));
                            IDbDataParameter parameter = new SqlParameter();
                            parameter.ParameterName = "galdebexCol" + parameterIndex;
                            parameter.Value = row[item.SourceField];
                            parameters.Add(parameter);


                        }
                        appendSql.Remove(appendSql.Length - 1, 1);
                        // Appending a closing parenthesis and comma, dropping the comma, then
                        // adding a semicolon ends every row's statement as ");".
                        appendSql.Append("),");
                        appendSql.Remove(appendSql.Length - 1, 1);
                        appendSql.Append(";");
                    }

                    if (ignoreErrorOnInsert == false)
                    {
                        appendSql.AppendLine("end try");
                        appendSql.AppendLine("begin catch");
                        appendSql.AppendLine(" DECLARE @ErrMsg nvarchar(4000), @ErrSeverity int");
                        appendSql.AppendLine(" SELECT @ErrMsg = ERROR_MESSAGE(),");
                        appendSql.AppendLine(" @ErrSeverity = ERROR_SEVERITY()");
                        appendSql.AppendLine(" RAISERROR(@ErrMsg, @ErrSeverity, 1)");
                        appendSql.AppendLine("end catch");
                    }
                    //执行插入
                    ExecuteNoQuary(appendSql.ToString(), parameters);
                    return;
                }
                else
                {
                    StringBuilder appendSqlAll = new StringBuilder();
                    if (ignoreErrorOnInsert == false)
                    {
                        appendSqlAll.AppendLine("begin try");

                    }
                    //带关键字，非空数据为true可插入，存在相同关键津贴则更新
                    //先组装数据
                    //整理数据，将关键列的数据拼接在一起当做字典的键
                    foreach (DataRow row in source.Rows)
                    {
                        // The key is the key columns' values joined as text. Rows with equal keys
                        // collapse to one entry, and the later row wins; for example, key values 7
                        // and A give the key 7A.
                        string key = "";
                        foreach (var item in keyFields)
                        {
                            key += row[item.SourceField];
                        }
                        dicRows[key] = row;
                    }

                    //组装sql语句
                    List<IDbDataParameter> parameters = new List<IDbDataParameter>();
                    int parameterIndex = 0;
                    foreach (var item in dicRows)
                    {
                        var row = item.Value;
                        // Pairs each target column with this row's parameter name, so the WHERE,
                        // SET and VALUES parts below can look the name up by column.
                        List<paraKey> fieldMapParameter = new List<paraKey>();
                        foreach (var itemDefine in mappings)
                        {
                            parameterIndex++;

                            var dicItem = new paraKey();
                            dicItem.colName = itemDefine.TargetField;
                            dicItem.paraName = "galdebexCol" + parameterIndex;
                            dicItem.paraValue = row[itemDefine.SourceField];

                            fieldMapParameter.Add(dicItem);

                            IDbDataParameter parameter = new SqlParameter();
                            parameter.ParameterName = "galdebexCol" + parameterIndex;
                            parameter.Value = row[itemDefine.SourceField];
                            parameters.Add(parameter);

                        }


                        appendSql.AppendLine("IF EXISTS({0})");
                        appendSql.AppendLine("BEGIN");
                        appendSql.AppendLine("   {1}");
                        appendSql.AppendLine("END");
                        appendSql.AppendLine("ELSE");
                        appendSql.AppendLine("BEGIN");
                        appendSql.AppendLine("	 {2}");
                        appendSql.AppendLine("END");
                        StringBuilder scriptWhere = new StringBuilder(" WHERE 1=1 ");

                        foreach (var keyItem in keyFields)
                        {
                            // Find returns null when a key field's target column is not among the
                            // mappings, and reading paraName then throws.
                            scriptWhere.AppendLine(string.Format("AND [{0}]=@{1}", keyItem.TargetField, fieldMapParameter.Find(delegate (paraKey a) { return a.colName == keyItem.TargetField; }).paraName));
                        }
                        string selectScriptFormat = string.Format("SELECT 1 FROM {0} {1}", target, scriptWhere.ToString());

                        StringBuilder sbInsert = new StringBuilder();
                        sbInsert.AppendLine(string.Format("INSERT INTO {0} (", target));
                        StringBuilder sbUpdate = new StringBuilder();
                        sbUpdate.AppendLine(string.Format("UPDATE {0} SET ", target));

                        foreach (var mapping in mappings)
                        {
                            sbInsert.Append(string.Format("[{0}],", mapping.TargetField));
                            sbUpdate.Append(string.Format("[{0}] = @{1},", mapping.TargetField, fieldMapParameter.Find(delegate (paraKey a) { return a.colName == mapping.TargetField; }).paraName));
                        }
                        sbUpdate.Remove(sbUpdate.Length - 1, 1);
                        sbUpdate.AppendLine(scriptWhere.ToString());

                        sbInsert.Remove(sbInsert.Length - 1, 1);
                        sbInsert.AppendLine(") VALUES(");

                        foreach (var mapping in mappings)
                        {
                            sbInsert.Append(string.Format("@{0},", fieldMapParameter.Find(delegate (paraKey a) { return a.colName == mapping.TargetField; }).paraName));
                        }
                        sbInsert.Remove(sbInsert.Length - 1, 1);
                        sbInsert.AppendLine(")");

                        appendSqlAll.AppendLine(string.Format(appendSql.ToString(), selectScriptFormat, sbUpdate.ToString(), sbInsert.ToString()));
                    }
                    if (ignoreErrorOnInsert == false)
                    {
                        appendSqlAll.AppendLine("end try");
                        appendSqlAll.AppendLine("begin catch");
                        appendSqlAll.AppendLine(" DECLARE @ErrMsg nvarchar(4000), @ErrSeverity int");
                        appendSqlAll.AppendLine(" SELECT @ErrMsg = ERROR_MESSAGE(),");
                        appendSqlAll.AppendLine(" @ErrSeverity = ERROR_SEVERITY()");
                        appendSqlAll.AppendLine(" RAISERROR(@ErrMsg, @ErrSeverity, 1)");
                        appendSqlAll.AppendLine("end catch");
                    }
                    LogInfo("SQL语句执行前，parametersCount:" + parameters.Count);
                    ExecuteNoQuary(appendSqlAll.ToString(), parameters);
                    LogInfo("SQL语句执行结束");
                }
            }
            catch (Exception ex)
            {
                // When ignoreErrorOnInsert is true, any failure during building or execution is
                // only logged, and the method returns normally.
                LogError(ex);
                LogError("appendSql长度：" + appendSql.Length.ToString());
                if (ignoreErrorOnInsert == false)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Builds one batch containing an IF EXISTS upsert for every source row and runs it once
        /// with all rows' parameters. Unlike AppendAction1, it does not group rows by key or add
        /// the TRY/CATCH wrapper. ignoreErrorOnInsert only decides whether a failure is rethrown.
        /// </summary>
        private void AppendAction2(DataTable source, string target, List<DataMapping> mappings, bool ignoreErrorOnInsert)
        {
            var keyFields = GetKeyFields(mappings);
            StringBuilder appendSql = new StringBuilder();
            try
            {

                StringBuilder appendSqlAll = new StringBuilder();
                //组装sql语句
                List<IDbDataParameter> parameters = new List<IDbDataParameter>();
                // The counter runs across all rows, so every row's parameters get distinct names;
                // two rows with three mappings use galdebexCol1 to galdebexCol6.
                int parameterIndex = 0;
                foreach (DataRow row in source.Rows)
                {

                    List<paraKey> fieldMapParameter = new List<paraKey>();
                    foreach (var itemDefine in mappings)
                    {
                        parameterIndex++;

                        var dicItem = new paraKey();
                        dicItem.colName = itemDefine.TargetField;
                        dicItem.paraName = "galdebexCol" + parameterIndex;
                        dicItem.paraValue = row[itemDefine.SourceField];

                        fieldMapParameter.Add(dicItem);

                        IDbDataParameter parameter = new SqlParameter();
                        parameter.ParameterName = "galdebexCol" + parameterIndex;
                        parameter.Value = row[itemDefine.SourceField];
                        parameters.Add(parameter);

                    }


                    appendSql.AppendLine("IF EXISTS({0})");
                    appendSql.AppendLine("BEGIN");
                    appendSql.AppendLine("   {1}");
                    appendSql.AppendLine("END");
                    appendSql.AppendLine("ELSE");
                    appendSql.AppendLine("BEGIN");
                    appendSql.AppendLine("	 {2}");
                    appendSql.AppendLine("END");
                    StringBuilder scriptWhere = new StringBuilder(" WHERE 1=1 ");

                    foreach (var keyItem in keyFields)
                    {
                        scriptWhere.AppendLine(string.Format("AND [{0}]=@{1}", keyItem.TargetField, fieldMapParameter.Find(delegate (paraKey a) { return a.colName == keyItem.TargetField; }).paraName));
                    }
                    string selectScriptFormat = string.Format("SELECT 1 FROM {0} {1}", target, scriptWhere.ToString());

                    StringBuilder sbInsert = new StringBuilder();
                    sbInsert.AppendLine(string.Format("INSERT INTO {0} (", target));
                    StringBuilder sbUpdate = new StringBuilder();
                    sbUpdate.AppendLine(string.Format("UPDATE {0} SET ", target));

                    foreach (var mapping in mappings)
                    {
                        sbInsert.Append(string.Format("[{0}],", mapping.TargetField));
                        sbUpdate.Append(string.Format("[{0}] = @{1},", mapping.TargetField, fieldMapParameter.Find(delegate (paraKey a) { return a.colName == mapping.TargetField; }).paraName));
                    }
                    sbUpdate.Remove(sbUpdate.Length - 1, 1);
                    sbUpdate.AppendLine(scriptWhere.ToString());

                    sbInsert.Remove(sbInsert.Length - 1, 1);
                    sbInsert.AppendLine(") VALUES(");

                    foreach (var mapping in mappings)
                    {
                        sbInsert.Append(string.Format("@{0},", fieldMapParameter.Find(delegate (paraKey a) { return a.colName == mapping.TargetField; }).paraName));
                    }
                    sbInsert.Remove(sbInsert.Length - 1, 1);
                    sbInsert.AppendLine(")");

                    appendSqlAll.AppendLine(string.Format(appendSql.ToString(), selectScriptFormat, sbUpdate.ToString(), sbInsert.ToString()));
                }
                ExecuteNoQuary(appendSqlAll.ToString(), parameters);

            }
            catch (Exception ex)
            {
                LogError(ex);
                if (ignoreErrorOnInsert == false)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Splits source into tables of at most rowsCount rows each, starting at row index
        /// totalRowsCount, and appends them to tempTableList, recursing once per chunk. For
        /// example, 250 rows with rowsCount 100 and start 0 give chunks of 100, 100 and 50. An
        /// empty source yields a single empty table.
        /// </summary>
        private void getTempTableList(DataTable source, int rowsCount, int totalRowsCount, List<DataTable> tempTableList)
        {

            DataTable tempTable = new DataTable();
            // Clone copies only the schema, so the chunk starts empty but accepts rows with the
            // same columns.
            tempTable = source.Clone();
            for (int i = 0; i < rowsCount; i++)
            {
                if (totalRowsCount == source.Rows.Count)
                {
                    break;
                }
                // Rows are added from ItemArray values, so each chunk holds new rows and source
                // keeps its own.
                tempTable.Rows.Add(source.Rows[totalRowsCount].ItemArray);
                totalRowsCount = totalRowsCount + 1;
            }

            tempTableList.Add(tempTable);

            if (totalRowsCount != source.Rows.Count)
            {
                getTempTableList(source, rowsCount, totalRowsCount, tempTableList);
            }
        }

        /// <summary>
        /// Estimates the size in bytes of the statement AppendAction1 would build for this single
        /// row: the SQL text plus the text of each mapped value, both counted under
        /// Encoding.Default. In the keyed branch, the dictionary holds exactly this row, so its
        /// loop runs once.
        /// </summary>
        private int getSingeSqlLength(DataRow row, string target, List<DataMapping> mappings, bool ignoreErrorOnInsert)
        {
            var keyFields = GetKeyFields(mappings);
            Dictionary<string, DataRow> dicRows = new Dictionary<string, DataRow>();
            int length = 0;
            StringBuilder appendSql = new StringBuilder();

            if (keyFields == null || keyFields.Count == 0)
            {
                //不带关键列，直接添加
                //拼SQL
                if (ignoreErrorOnInsert == false)
                {
                    appendSql.AppendLine("begin try");
                }
                List<IDbDataParameter> parameters = new List<IDbDataParameter>();
                int parameterIndex = 0;
                appendSql.AppendLine(string.Format("INSERT INTO {0} (", target));
                foreach (DataMapping item in mappings)
                {
                    appendSql.Append(string.Format("[{0}],", item.TargetField));
                }
                appendSql.Remove(appendSql.Length - 1, 1);
                appendSql.AppendLine(") VALUES");
                appendSql.AppendLine("(");
                foreach (DataMapping item in mappings)
                {
                    parameterIndex++;
                    appendSql.Append(string.Format("@{0},", "galdebexCol" + parameterIndex));
                    IDbDataParameter parameter = new SqlParameter();
                    parameter.ParameterName = "galdebexCol" + parameterIndex;
                    parameter.Value = row[item.SourceField];
                    parameters.Add(parameter);
                    // Values are measured through ToString, so a DBNull adds zero bytes and a
                    // number adds one byte per character of its text.
                    length += Encoding.Default.GetBytes(row[item.SourceField].ToString()).Length;

                }
                appendSql.Remove(appendSql.Length - 1, 1);
                appendSql.Append("),");
                appendSql.Remove(appendSql.Length - 1, 1);
                appendSql.Append(";");

                if (ignoreErrorOnInsert == false)
                {
                    appendSql.AppendLine("end try");
                    appendSql.AppendLine("begin catch");
                    appendSql.AppendLine(" DECLARE @ErrMsg nvarchar(4000), @ErrSeverity int");
                    appendSql.AppendLine(" SELECT @ErrMsg = ERROR_MESSAGE(),");
                    appendSql.AppendLine(" @ErrSeverity = ERROR_SEVERITY()");
                    appendSql.AppendLine(" RAISERROR(@ErrMsg, @ErrSeverity, 1)");
                    appendSql.AppendLine("end catch");
                }
                return Encoding.Default.GetBytes(appendSql.ToString()).Length + length;
            }
            else
            {
                StringBuilder appendSqlAll = new StringBuilder();
                if (ignoreErrorOnInsert == false)
                {
                    appendSqlAll.AppendLine("begin try");

                }
                //带关键字，非空数据为true可插入，存在相同关键津贴则更新
                //先组装数据
                //整理数据，将关键列的数据拼接在一起当做字典的键
                string key = "";
                foreach (var item in keyFields)
                {
                    key += row[item.SourceField];
                }
                dicRows[key] = row;

                //组装sql语句
                List<IDbDataParameter> parameters = new List<IDbDataParameter>();
                int parameterIndex = 0;
                foreach (var item in dicRows)
                {
                    row = item.Value as DataRow;
                    List<paraKey> fieldMapParameter = new List<paraKey>();
                    foreach (var itemDefine in mappings)
                    {
                        parameterIndex++;

                        var dicItem = new paraKey();
                        dicItem.colName = itemDefine.TargetField;
                        dicItem.paraName = "galdebexCol" + parameterIndex;
                        dicItem.paraValue = row[itemDefine.SourceField];

                        fieldMapParameter.Add(dicItem);

                        IDbDataParameter parameter = new SqlParameter();
                        parameter.ParameterName = "galdebexCol" + parameterIndex;
                        parameter.Value = row[itemDefine.SourceField];
                        parameters.Add(parameter);
                        length += Encoding.Default.GetBytes(row[itemDefine.SourceField].ToString()).Length;

                    }


                    appendSql.AppendLine("IF EXISTS({0})");
                    appendSql.AppendLine("BEGIN");
                    appendSql.AppendLine("   {1}");
                    appendSql.AppendLine("END");
                    appendSql.AppendLine("ELSE");
                    appendSql.AppendLine("BEGIN");
                    appendSql.AppendLine("	 {2}");
                    appendSql.AppendLine("END");
                    StringBuilder scriptWhere = new StringBuilder(" WHERE 1=1 ");

                    foreach (var keyItem in keyFields)
                    {
                        scriptWhere.AppendLine(string.Format("AND [{0}]=@{1}", keyItem.TargetField, fieldMapParameter.Find(delegate (paraKey a) { return a.colName == keyItem.TargetField; }).paraName));
                    }
                    string selectScriptFormat = string.Format("SELECT 1 FROM {0} {1}", target, scriptWhere.ToString());

                    StringBuilder sbInsert = new StringBuilder();
                    sbInsert.AppendLine(string.Format("INSERT INTO {0} (", target));
                    StringBuilder sbUpdate = new StringBuilder();
                    sbUpdate.AppendLine(string.Format("UPDATE {0} SET ", target));

                    foreach (var mapping in mappings)
                    {
                        sbInsert.Append(string.Format("[{0}],", mapping.TargetField));
                        sbUpdate.Append(string.Format("[{0}] = @{1},", mapping.TargetField, fieldMapParameter.Find(delegate (paraKey a) { return a.colName == mapping.TargetField; }).paraName));
                    }
                    sbUpdate.Remove(sbUpdate.Length - 1, 1);
                    sbUpdate.AppendLine(scriptWhere.ToString());

                    sbInsert.Remove(sbInsert.Length - 1, 1);
                    sbInsert.AppendLine(") VALUES(");

                    foreach (var mapping in mappings)
                    {
                        sbInsert.Append(string.Format("@{0},", fieldMapParameter.Find(delegate (paraKey a) { return a.colName == mapping.TargetField; }).paraName));
                    }
                    sbInsert.Remove(sbInsert.Length - 1, 1);
                    sbInsert.AppendLine(")");

                    appendSqlAll.AppendLine(string.Format(appendSql.ToString(), selectScriptFormat, sbUpdate.ToString(), sbInsert.ToString()));
                }
                if (ignoreErrorOnInsert == false)
                {
                    appendSqlAll.AppendLine("end try");
                    appendSqlAll.AppendLine("begin catch");
                    appendSqlAll.AppendLine(" DECLARE @ErrMsg nvarchar(4000), @ErrSeverity int");
                    appendSqlAll.AppendLine(" SELECT @ErrMsg = ERROR_MESSAGE(),");
                    appendSqlAll.AppendLine(" @ErrSeverity = ERROR_SEVERITY()");
                    appendSqlAll.AppendLine(" RAISERROR(@ErrMsg, @ErrSeverity, 1)");
                    appendSqlAll.AppendLine("end catch");
                }
                return Encoding.Default.GetBytes(appendSqlAll.ToString()).Length + length;
            }

        }

        /// <summary>
        /// Links one target column to the parameter name and value generated for it in a single
        /// row.
        /// </summary>
        private class paraKey
        {
            public string colName { get; set; }
            public string paraName { get; set; }
            public object paraValue { get; set; }
        }

        #endregion

        #region
        /// <summary>
        /// A database_id greater than 4 leaves out SQL Server's system databases master, tempdb,
        /// model and msdb, which hold ids 1 to 4.
        /// </summary>
        private const string ListDatabasesScript = "SELECT name FROM sys.databases d WHERE d.database_id > 4";
        #endregion
    }
}
