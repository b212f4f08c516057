namespace DormeVo.BLL
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class pb_sysParam
    {
        /// <summary>
        /// 可见的减免种类(逗号分隔), 系统参数 JMParamVisible
        /// </summary>
        public string GetJMParamVisible()
        {
            return new pb_public_param().GetValueByName("JMParamVisible");
        }
    }
}
