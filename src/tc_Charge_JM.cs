/*
 * Business logic for relief (discount) type records, built over a factory-made data-access object
 * that the basic methods forward to. Beyond plain CRUD, it looks up records by card_id, JMKind or
 * source_id by composing WHERE conditions, with text values passed through SqlSafe and id lists
 * rebuilt by ToIdList. The two CreateOrGet methods run under one static lock: they look for an
 * existing record, and otherwise register the kind in the dictionary through pb_dictype and insert
 * a new record, returning its id or 0. GetGeneralReliefList reads the visible kinds from
 * pb_sysParam and filters by them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
using DormeVo.IDAL;
using DormeVo.DALFactory;
using Maticsoft.Common;
namespace DormeVo.BLL
{
	/// <summary>
	/// 减免类型设置
	/// </summary>
	public class tc_Charge_JM
	{
		/// <summary>
		/// Single data-access object per instance; all reads and writes, including the lookups that
		/// build their own conditions, go through it.
		/// </summary>
		private readonly Itc_Charge_JM dal=DataAccess.Createtc_Charge_JM();
		public tc_Charge_JM()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到数据库中最大的ID编号
		/// </summary>
		public int GetMaxId()
		{
			return dal.GetMaxId();
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int JMTypeId)
		{
			return dal.Exists(JMTypeId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DormeVo.Model.tc_Charge_JM model)
		{
			// Unlike most Add methods here this returns an int, which the CreateOrGet methods hand
			// back to their callers as the new JMTypeId.
			return dal.Add(model);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool DealBySAAS(List<DormeVo.Model.JM_SAAS> JM_list)
		{
			return dal.DealBySAAS(JM_list);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_Charge_JM model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int JMTypeId)
		{
			return dal.Delete(JMTypeId);
		}

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string JMTypeIdlist)
        {
            return dal.DeleteList(JMTypeIdlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.tc_Charge_JM GetModel(int JMTypeId)
        {
            return dal.GetModel(JMTypeId);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存
        /// </summary>
        public DormeVo.Model.tc_Charge_JM GetModelByCache(int JMTypeId)
        {
            
            string CacheKey = "tc_Charge_JMModel-" + JMTypeId;
            // Read-through cache: a hit skips the database entirely, so edits made through Update
            // stay invisible until the entry expires.
            object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(JMTypeId);
                try
                {
                    if (objModel != null)
                    {
                        int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // The lifetime is the ModelCache config value in minutes from now, with a
                        // zero sliding span; null models are never cached.
                        Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                { }
            }
            // A failed read throws to the caller; only a failure while caching the model is
            // swallowed.
            return (DormeVo.Model.tc_Charge_JM)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DormeVo.Model.tc_Charge_JM> GetModelList(string strWhere)
        {
            // Starts with an empty list so the method never returns null, unlike the same method
            // on the other classes; a null DataSet, no table or no rows all give an empty list.
            List<DormeVo.Model.tc_Charge_JM> modelList = new List<DormeVo.Model.tc_Charge_JM>();
            DataSet ds = dal.GetList(strWhere);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                modelList = DataTableToList(ds.Tables[0]);
            }
            return modelList;
        }
        /// <summary>
        /// Rows that DataRowToModel maps to null are skipped, so the result can hold fewer items
        /// than the table has rows.
        /// </summary>
        public List<DormeVo.Model.tc_Charge_JM> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.tc_Charge_JM> modelList = new List<DormeVo.Model.tc_Charge_JM>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.tc_Charge_JM model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }
        /// <summary>
		/// 获得查询分页数据
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere, orderby,startIndex,endIndex);
		}
		#endregion  BasicMethod
        /// <summary>
        /// 获取减免名称，
        /// </summary>
        public string GetReliefName(int ID)
        {
            // Returns an empty string, not null, when the id has no record, so callers can print
            // the result directly.
            DormeVo.Model.tc_Charge_JM jmModel = this.GetModel(ID);
            if (jmModel != null)
                return jmModel.JMTypeName;
            else
                return "";
        }

        
        /// <summary>
        /// 获取参数设置中可用的通用减免类型
        /// </summary>
        /// <returns></returns>
        public List<DormeVo.Model.tc_Charge_JM> GetGeneralReliefList()
        {
            // The visible-kind setting is read anew from pb_sysParam on each call, then the
            // overload below does the filtering.
            pb_sysParam pb_sysbll = new pb_sysParam();
            string JMParam = pb_sysbll.GetJMParamVisible();
            return GetGeneralReliefList(JMParam);
        }
        /// <summary>
        /// 获取可用的通用减免类型
        /// </summary>
        /// <returns></returns>
        public List<DormeVo.Model.tc_Charge_JM> GetGeneralReliefList(string JMParam)
        {
            // JMParam is rebuilt through ToIdList before it goes into the IN clause, so only
            // integers reach the SQL. If it holds no integer, no kind is visible and the list is empty.
            string ids = ToIdList(JMParam);
            return ids == "" ? new List<DormeVo.Model.tc_Charge_JM>() : GetModelList(" JMKind in (" + ids + ")");
        }


        /// <summary>
        /// Returns the first record whose card_id matches, or null when card_id is empty, nothing
        /// matches, or any step throws.
        /// </summary>
        public DormeVo.Model.tc_Charge_JM GetModelBycard_id(string card_id)
        {
            DormeVo.Model.tc_Charge_JM model = null;
            try
            {
                if (!string.IsNullOrEmpty(card_id))
                {
                    // SqlSafe doubles single quotes, so a card_id of a'b becomes a''b inside the
                    // quoted literal.
                    DataSet ds = GetList("card_id='" + SqlSafe(card_id) + "'");
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        // If every row maps to null the list is empty and indexing throws; the
                        // catch below turns that into null as well.
                        model = DataTableToList(ds.Tables[0])[0];
                    }
                }
            }
            catch
            {
                model = null;
            }
            return model;
        }

        /// <summary>
        /// Used by CreateOrGetJMTypeIdByNameAndKind to find an existing record for a kind; the
        /// integer is compared as a quoted literal, and only the first match is returned.
        /// </summary>
        public DormeVo.Model.tc_Charge_JM GetModelByJMKind(int JMKind)
        {
            DormeVo.Model.tc_Charge_JM model = null;
            try
            {
                DataSet ds = GetList("JMKind='" + JMKind + "'");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    model = DataTableToList(ds.Tables[0])[0];
                }
            }
            catch
            {
                model = null;
            }
            return model;
        }
        /// <summary>
        /// 创建企业账号减免配置信息，返回减免ID
        /// </summary>
        /// <returns></returns>
        public int CreateOrGetJMTypeIdByXB_card_id(int JMKind, string JMKindName, string JMTypeName, int JMKey, int JMValue, string card_id, string mch_id, string mch_name)
        {
            // Stays 0 when the inputs fail the check below or anything throws, so 0 is the
            // caller's only signal that no id was obtained.
            int result = 0;
            // The lock is static, so this check-then-insert runs one at a time across all
            // instances in the process, which keeps two callers from both creating a record for
            // the same card_id.
            lock (objLock)
            {
                try
                {
                    // A record is only made or found with a name, a positive kind and a card_id;
                    // otherwise 0 is returned without touching the database.
                    if (!string.IsNullOrEmpty(JMTypeName) && JMKind > 0 && !string.IsNullOrEmpty(card_id))
                    {
                        DormeVo.Model.tc_Charge_JM jmModel = this.GetModelBycard_id(card_id);
                        if (jmModel == null)
                        {
                            pb_dictype bll = new pb_dictype();
                            // The kind is registered in the dictionary before the relief record is
                            // added, and only when no record for this card_id exists yet.
                            bll.CreateJMKindDic(JMKindName, JMKind.ToString());
                            jmModel = new DormeVo.Model.tc_Charge_JM();

                            jmModel.JMTypeName = JMTypeName;
                            jmModel.JMKind = JMKind;
                            // JMKey picks which single field gets a scaled JMValue; any other key
                            // leaves JMTime, JMDiscount and JMMoney unset.
                            switch (JMKey)
                            {
                                case 2:
                                    // Decimal division keeps fractions: JMValue 90 gives JMTime
                                    // 1.5.
                                    jmModel.JMTime = JMValue * 1.0M / 60;
                                    break;
                                case 3:
                                    // JMValue 85 gives JMDiscount 0.85.
                                    jmModel.JMDiscount = JMValue * 1.0M / 100;
                                    break;
                                case 4:
                                    // JMValue 250 gives JMMoney 2.50.
                                    jmModel.JMMoney = JMValue * 1.0M / 100;
                                    break;
                                default:
                                    break;
                            }

                            jmModel.card_id = card_id;
                            jmModel.mch_id = mch_id;
                            jmModel.mch_name = mch_name;
                            // The raw key and value are stored as well, so the unscaled input
                            // stays available next to the derived field.
                            jmModel.discount_key = JMKey;
                            jmModel.discount_value = JMValue;
                            result = this.Add(jmModel);
                        }
                        else
                        {
                            // An existing record for the card_id is reused as-is; the passed name,
                            // kind and discount values are ignored in that case.
                            result = jmModel.JMTypeId;
                        }
                    }
                }
                catch
                {

                }
            }
            // Any exception inside the lock is swallowed, so a failed insert also shows up as 0.
            return result;
        }

        /// <summary>
        /// 优惠券补差额。创建或获取减免设置。
        /// </summary>
        /// <returns></returns>
        public int CreateOrGetJMTypeIdByNameAndKind(string Name,int JMKind, int JMKey,int JMValue)
        {
            // Same create-or-get pattern and the same static lock as the card_id version, but it
            // is keyed on JMKind alone.
            int result = 0;
            lock (objLock)
            {
                try
                {
                    if (!string.IsNullOrEmpty(Name) && JMKind > 0)
                    {
                        // Looks up by kind, so a second call with the same JMKind but a different
                        // Name returns the first record's id.
                        DormeVo.Model.tc_Charge_JM jmModel = this.GetModelByJMKind(JMKind);
                        if (jmModel == null)
                        {
                            pb_dictype bll = new pb_dictype();
                            bll.CreateJMKindDic(Name, JMKind.ToString());
                            jmModel = new DormeVo.Model.tc_Charge_JM();

                            jmModel.JMTypeName = Name;
                            jmModel.JMKind = JMKind;
                            // Only the raw key and value are stored here; none of the scaled
                            // JMTime, JMDiscount or JMMoney fields is derived.
                            jmModel.discount_key = JMKey;
                            jmModel.discount_value = JMValue;
                            result = this.Add(jmModel);
                        }
                        else
                        {
                            result = jmModel.JMTypeId;
                        }
                    }
                }
                catch
                {

                }
            }
            // 0 means the name was empty, the kind was not positive, or an exception was
            // swallowed.
            return result;
        }

        public bool SetJMKeyAndValue(int JMTypeId, int key, int value)
        {
            return dal.SetJMKeyAndValue(JMTypeId, key, value);
        }
       
        /// <summary>
        /// 是否是企业账户产生的减免
        /// </summary>
        /// <param name="JMKind"></param>
        /// <returns></returns>
        public bool IsXBJM(int JMKind)
        {
            // Half-open range: 1000000 and 1500000 count, 999999 and 2000000 do not.
            return (JMKind >= 1000000 && JMKind < 2000000);
        }

        /// <summary>
        /// 根据来源编号判断减免设置是否存在，存在时返回减免ID
        /// </summary>
        public bool IsExistSourceid(string source_id, ref int JMTypeId)
        {
            // JMTypeId is written only when a match is found, so on false the caller's value is
            // left as it was.
            bool result = false;
            try
            {
                // The first lookup is by the stored source_id text, quoted with SqlSafe.
                DataSet ds = GetList(" source_id = '" + SqlSafe(source_id) + "' ");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    result = true;
                    // Takes the id from the first matching row; if more than one row shares a
                    // source_id, the others are ignored.
                    JMTypeId = int.Parse(ds.Tables[0].Rows[0]["JMTypeId"].ToString());
                }
                else
                {
                    try
                    {
                        // Fallback: a numeric source_id such as "42" with no source_id match is
                        // treated as a JMTypeId, and true is returned if record 42 exists.
                        int id = int.Parse(source_id);
                        if (Exists(id))
                        {
                            result = true;
                            JMTypeId = id;
                        }
                    }
                    catch
                    {
                        // A non-numeric source_id makes int.Parse throw, which lands here and
                        // gives false.
                        result = false;
                    }
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 获取减免设置的来源编号，没有来源编号时返回减免ID
        /// </summary>
        public string GetSourceid(int JMTypeId)
        {
            string result = "";
            try
            {
                // Inverse of IsExistSourceid: returns the stored source_id, or the id itself when
                // that column is empty, so the value fed back into IsExistSourceid finds the same
                // record.
                DataSet ds = GetList(" JMTypeId = '" + JMTypeId + "' ");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    result = ds.Tables[0].Rows[0]["source_id"].ToString();
                    if (string.IsNullOrEmpty(result))
                    {
                        // For example, id 42 with a blank source_id returns "42", which
                        // IsExistSourceid resolves through its numeric fallback.
                        result = JMTypeId.ToString();
                    }
                }
            }
            catch
            {
            }
            // An empty string means no record was found or the query threw.
            return result;
        }

        private static string SqlSafe(string value)
        {
            // Doubles every single quote so the value stays inside a single-quoted SQL literal;
            // null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds a comma-separated id setting as a list of plain integers, for example "'3', 5
        /// ,x,007" gives "3,5,7".
        /// </summary>
        private static string ToIdList(string value)
        {
            List<string> ids = new List<string>();
            if (value != null)
            {
                foreach (string item in value.Split(','))
                {
                    int id;
                    // Whitespace, then surrounding single quotes, then whitespace again are
                    // stripped; anything that still does not parse as an int is dropped.
                    if (int.TryParse(item.Trim().Trim('\'').Trim(), out id))
                        ids.Add(id.ToString());
                }
            }
            // A null or fully invalid input gives "", which GetGeneralReliefList treats as no
            // visible kinds.
            return string.Join(",", ids.ToArray());
        }

        /// <summary>
        /// Shared by both CreateOrGet methods, so they also exclude each other, not just concurrent
        /// calls of the same method.
        /// </summary>
        private static object objLock = new object();
    }
}
