/*
 * Thin business layer for pb_delholidayinfo records. Each public method hands its arguments
 * straight to the data access object obtained from DataAccess and returns that object's result
 * unchanged, with no validation, caching or other logic in between.
 */
using DormeVo.Model;
namespace DormeVo.BLL
{
    public class pb_delholidayinfo
    {
         /// <summary>
         /// Created once per instance when the object is constructed. Every method below shares it,
         /// so behaviour depends entirely on the implementation the factory returns.
         /// </summary>
         private readonly DormeVo.IDAL.Ipb_delholidayinfo dal = DormeVo.DALFactory.DataAccess.Createpb_delholidayinfo();
            public pb_delholidayinfo()
            { }

            /// <summary>
            /// 增加一条数据
            /// </summary>
            public bool Add(DormeVo.Model.pb_delholidayinfo model)
            {
                return dal.Add(model);
            }


            /// <summary>
            /// 是否存在该记录
            /// </summary>
            /// <param name="ID">卡片记录</param>
            /// <returns></returns>
            public bool Exists(int ID)
            {
                return dal.Exists(ID);
            }

            /// <summary>
            /// 更新一条数据
            /// </summary>
            /// <param name="model"></param>
            /// <returns></returns>
            public bool Update(DormeVo.Model.pb_delholidayinfo model)
            {
                return dal.Update(model);
            }

            /// <summary>
            /// 更新上传标志
            /// </summary>
            /// <param name="recordID"></param>
            /// <param name="IsUpload"></param>
            /// <returns></returns>
            public bool UpdateUploadState(int recordID, bool IsUpload)
            {
                return dal.UpdateUploadState(recordID, IsUpload);
            }
    }
}
