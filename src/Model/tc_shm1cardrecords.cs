/*
 * Serializable card transaction record in which almost every field is text.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_shm1cardrecords:交通卡交易记录
    /// </summary>
    [Serializable]
    public partial class tc_shm1cardrecords
    {
        public int RecordID { get; set; }
        public string StationNo { get; set; }
        public string CorpId { get; set; }
        /// <summary>
        /// LocalTxnSeq is the only int besides the key.
        /// </summary>
        public int LocalTxnSeq { get; set; }
        public string TxnAttr { get; set; }
        public string StationId { get; set; }
        public string PosOprId { get; set; }
        public string PosCarrId { get; set; }
        public string TxnType { get; set; }
        public string PosSeq { get; set; }
        public string CityCode { get; set; }
        public string CardFaceNum { get; set; }
        public string CardKind { get; set; }
        /// <summary>
        /// BalBef and TxnAmt are strings, so they must be parsed before any arithmetic.
        /// </summary>
        public string BalBef { get; set; }
        public string TxnAmt { get; set; }
        /// <summary>
        /// The date and the time are held as two separate strings.
        /// </summary>
        public string TxnDate { get; set; }
        public string TxnTime { get; set; }
        public string TxnCounter { get; set; }
        public string PosId { get; set; }
        public string TAC { get; set; }
        public string CardVerNo { get; set; }
        public string DtlRecNum { get; set; }
        public string DtlRecType { get; set; }
        public string CardType { get; set; }
        public string CPUCardId { get; set; }
        public string CUPTxnType { get; set; }
        public string TacFlag { get; set; }
        public string TermId { get; set; }
        public string TermSeqId { get; set; }
    }
}
