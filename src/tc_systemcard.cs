/*
 * Business layer for tc_systemcard records, looked up here by their Serial text. Basic create,
 * update, delete and query calls pass straight to a data access object. The Serial-based helpers
 * build a Serial='...' condition, escape the value with EscapeSql, run it through GetList and read
 * the first matching row. Each helper returns 0 or false when no row matches.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// tc_systemcard
	/// </summary>
	public class tc_systemcard
	{
        /// <summary>
        /// A single instance shared by all methods; the Serial helpers reach it through GetList.
        /// </summary>
        private readonly DormeVo.IDAL.Itc_systemcard dal = DormeVo.DALFactory.DataAccess.Createtc_systemcard();
        public tc_systemcard()
		{}

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps the value inside the quoted literal, so O'Neil
            // becomes O''Neil. A null stays null and then concatenates as empty text, giving the
            // condition Serial=''.
            return value == null ? null : value.Replace("'", "''");
        }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int Recordid)
        {
            return dal.Exists(Recordid);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_systemcard model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.tc_systemcard model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int Recordid)
        {
            
            return dal.Delete(Recordid);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string Recordidlist )
        {
            return dal.DeleteList(Recordidlist );
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.tc_systemcard GetModel(int Recordid)
        {
            
            return dal.GetModel(Recordid);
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
        public List<DormeVo.Model.tc_systemcard> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Takes the first table without checking that it exists, so the query must return at
            // least one table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将dt转成modelist
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<DormeVo.Model.tc_systemcard> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.tc_systemcard> modelList = new List<DormeVo.Model.tc_systemcard>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.tc_systemcard model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows mapped to null by the data layer are skipped.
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
        /// 根据系统卡的serial查找系统卡的userid
        /// </summary>
        /// <param name="SysSerial"></param>
        /// <returns></returns>
        public int Get_SystemUserID(string SysSerial)
        {
            int userID = 0;
            // Same query and parsing as Get_SystemCard; both return the OperatorID of the first
            // row for the serial.
            DataSet ds = this.GetList("Serial='" + EscapeSql(SysSerial) + "'");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // A database null's text is empty, so null and empty both keep the default 0. Any
                // other text must parse as an int, or int.Parse throws.
                if (ds.Tables[0].Rows[0]["OperatorID"] != null && ds.Tables[0].Rows[0]["OperatorID"].ToString() != "")
                {
                    userID = int.Parse(ds.Tables[0].Rows[0]["OperatorID"].ToString());
                }
            }

            // 0 covers both a card that was not found and a card with no operator recorded.
            return userID;
        }
        /// <summary>
        /// 根据系统卡的serial查找系统卡是否存在
        /// </summary>
        /// <param name="Serial"></param>
        /// <returns></returns>
        public bool IsExists(string Serial)
        {
            bool result = false;
            // True as soon as one row matches; the row contents are not read.
            DataSet ds = this.GetList("Serial='" + EscapeSql(Serial) + "'");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 根据系统卡的serial查找recordid
        /// </summary>
        /// <param name="Serial"></param>
        /// <returns></returns>
        public int Get_Recordid(string Serial)
        {
            int recordid = 0;
            DataSet ds = this.GetList("Serial='" + EscapeSql(Serial) + "'");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Recordid is parsed with no empty check, so the matched row must hold an integer
                // there or int.Parse throws.
                recordid = int.Parse(ds.Tables[0].Rows[0]["Recordid"].ToString());
            }
            return recordid;
        }
        /// <summary>
        /// 根据系统卡的serial查找系统卡的操作员id
        /// </summary>
        /// <param name="SysSerial"></param>
        /// <returns></returns>
        public int Get_SystemCard(string SysSerial)
        {
            int operatorID = 0;
            DataSet ds = this.GetList("Serial='" + EscapeSql(SysSerial) + "'");
            // If several cards share the serial, only the first returned row counts, and that
            // order is decided by the data layer.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["OperatorID"] != null && ds.Tables[0].Rows[0]["OperatorID"].ToString() != "")
                {
                    // OperatorID text 15 returns 15; an empty value returns 0, the same as when no
                    // card is found.
                    operatorID = int.Parse(ds.Tables[0].Rows[0]["OperatorID"].ToString());
                }
            }
            return operatorID;
        }        
        #endregion  BasicMethod
    }
}
