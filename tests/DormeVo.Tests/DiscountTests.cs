/*
 * Integration tests for discount types, public parameters, dictionary conversion, per-plate
 * reliefs, coupons, print records, the pi_ tables and card records. Each test starts from the
 * tables the constructor clears. Expected values are worked out from the seeded rows, such as how
 * card discount values are scaled and which relief hours fall after the in-time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using BLL = DormeVo.BLL;
using Model = DormeVo.Model;

namespace DormeVo.Tests
{
    public class DiscountTests : DbTest
    {
        private readonly BLL.tc_Charge_JM jm = new BLL.tc_Charge_JM();
        private static readonly DateTime In = new DateTime(2026, 12, 14, 8, 0, 0);

        public DiscountTests() : base("tc_Charge_JM", "pb_dictype", "pb_public_param", "pb_rolegroup", "tc_dictionaryconvert", "tc_carcoderelief",
            "tc_discountcouponrecords", "tc_discountprintrecords", "tc_shm1cardrecords")
        { }

        [Fact]
        public void CardDiscountIsCreatedOnceWithItsScaledValue()
        {
            // Kind 2 with value 90 is expected to store JMTime 1.5. Below, kind 3 with 85 gives
            // JMDiscount 0.85 and kind 4 with 500 gives JMMoney 5. So the test expects division by
            // 60 for kind 2 and by 100 for kinds 3 and 4. The quote in card'1 must be stored as
            // text.
            int timeId = jm.CreateOrGetJMTypeIdByXB_card_id(1000001, "企业", "时长券", 2, 90, "card'1", "m1", "商户");
            Assert.True(timeId > 0);
            Assert.Equal(1.5m, jm.GetModel(timeId).JMTime);
            // The same company and card id return the existing id, even with a different name,
            // kind and value.
            Assert.Equal(timeId, jm.CreateOrGetJMTypeIdByXB_card_id(1000001, "企业", "别名", 3, 10, "card'1", "m1", "商户"));
            int rateId = jm.CreateOrGetJMTypeIdByXB_card_id(1000001, "企业", "折扣券", 3, 85, "card2", "m1", "商户");
            Assert.Equal(0.85m, jm.GetModel(rateId).JMDiscount);
            Model.tc_Charge_JM money = jm.GetModel(jm.CreateOrGetJMTypeIdByXB_card_id(1000002, "企业2", "金额券", 4, 500, "card3", "m2", "商户2"));
            Assert.Equal(5m, money.JMMoney);
            Assert.Equal(500, money.discount_value);
            // An empty name or a zero company id yields 0 and creates nothing.
            Assert.Equal(0, jm.CreateOrGetJMTypeIdByXB_card_id(1000001, "企业", "", 2, 90, "card4", "m1", "商户"));
            Assert.Equal(0, jm.CreateOrGetJMTypeIdByXB_card_id(0, "企业", "券", 2, 90, "card4", "m1", "商户"));
            // Two companies were used, so exactly two JMKind dictionary rows exist, one per
            // company and named after it.
            Assert.Equal(2, Convert.ToInt32(Scalar("select count(1) from pb_dictype where DicType='JMKind'")));
            Assert.Equal("企业", Scalar("select DicName from pb_dictype where DicValue='1000001'"));
            Assert.Equal("时长券", jm.GetReliefName(timeId));
            Assert.Equal("", jm.GetReliefName(999));
            Assert.True(jm.IsXBJM(1000001));
        }

        [Fact]
        public void KindDiscountAndVisibleListFollowTheSystemParameters()
        {
            int id = jm.CreateOrGetJMTypeIdByNameAndKind("免费", 1, 1, 0);
            // A repeated second argument returns the earlier id instead of adding a row, which
            // leaves three types after the next two calls.
            Assert.Equal(id, jm.CreateOrGetJMTypeIdByNameAndKind("另一个", 1, 2, 0));
            jm.CreateOrGetJMTypeIdByNameAndKind("半价", 2, 3, 50);
            jm.CreateOrGetJMTypeIdByNameAndKind("一小时", 3, 2, 60);
            Assert.True(jm.SetJMKeyAndValue(id, 4, 200));
            Assert.Equal(200, jm.GetModel(id).discount_value);

            // With JMParamVisible absent, the general list is empty. After it is set to 1,3 the
            // list holds kinds 1 and 3. An explicit list is used instead of the parameter; the
            // quoted '2' matches, and the stray x is expected not to break the query.
            Assert.Empty(jm.GetGeneralReliefList());
            Assert.True(new BLL.pb_public_param().SetValueByName("JMParamVisible", "1,3"));
            Assert.Equal(new[] { 1, 3 }, jm.GetGeneralReliefList().Select(m => m.JMKind).OrderBy(k => k));
            Assert.Equal(new[] { 2 }, jm.GetGeneralReliefList("'2', x").Select(m => m.JMKind));
            Assert.Equal(3, jm.GetRecordCount(""));
            Assert.Equal(2, jm.GetListByPage("", "JMKind", 2, 3).Tables[0].Rows.Count);
        }

        [Fact]
        public void SourceIdsAreSavedAndResolved()
        {
            // DealBySAAS upserts by source_id: a second item with saas-1 renames the existing type
            // to B instead of adding one, so the count stays 1.
            Assert.True(jm.DealBySAAS(new List<Model.JM_SAAS> { new Model.JM_SAAS { source_id = "saas-1", JMTypeName = "A", JMKind = 5 } }));
            int id = jm.GetModelByJMKind(5).JMTypeId;
            Assert.True(jm.DealBySAAS(new List<Model.JM_SAAS> { new Model.JM_SAAS { source_id = "saas-1", JMTypeName = "B", JMKind = 5 } }));
            Assert.Equal("B", jm.GetModel(id).JMTypeName);
            Assert.Equal(1, jm.GetRecordCount(""));
            int found = 0;
            Assert.True(jm.IsExistSourceid("saas-1", ref found));
            Assert.Equal(id, found);
            found = 0;
            // IsExistSourceid also accepts the record id as text, and on a match writes the found
            // id into the ref argument.
            Assert.True(jm.IsExistSourceid(id.ToString(), ref found));
            Assert.False(jm.IsExistSourceid("saas-2", ref found));
            Assert.Equal("saas-1", jm.GetSourceid(id));
            int plain = jm.Add(new Model.tc_Charge_JM { JMTypeName = "C", JMKind = 6 });
            // A type added without a source_id reports its own id as text from GetSourceid.
            Assert.Equal(plain.ToString(), jm.GetSourceid(plain));

            var roles = new BLL.pb_rolegroup();
            Assert.True(roles.DealBySAAS(new List<Model.RoleGroup_SAAS> { new Model.RoleGroup_SAAS { source_id = "r1", RoleName = "值班" } }));
            // Role groups follow the same upsert rule, so r1 ends with the second name.
            Assert.True(roles.DealBySAAS(new List<Model.RoleGroup_SAAS> { new Model.RoleGroup_SAAS { source_id = "r1", RoleName = "班长" } }));
            Assert.Equal("班长", roles.GetModelList("source_id='r1'").Single().RoleName);
        }

        [Fact]
        public void PublicParameterIsAddedWithItsDefaultAndSet()
        {
            var param = new BLL.pb_public_param();
            // Reading a missing name with a default is expected to add it with that default, so
            // the later read without one still gets open. SetValueByName only changes existing
            // names and returns false otherwise.
            Assert.Equal("open", param.GetValueByName("Gate", "open"));
            Assert.Equal("open", param.GetValueByName("Gate"));
            Assert.True(param.SetValueByName("Gate", "closed"));
            Assert.Equal("closed", param.GetValueByName("Gate"));
            Assert.False(param.SetValueByName("Missing", "x"));
        }

        [Fact]
        public void DictionaryReliefsAndCoupons()
        {
            new BLL.tc_dictionaryconvert().Add(new Model.tc_dictionaryconvert { ConvertName = "color", OldValue = "1", NewValue = "白" });
            Assert.Equal("白", new BLL.tc_dictionaryconvert().GetNewValue("color", "1"));
            // An unmapped old value yields an empty string, not null.
            Assert.Equal("", new BLL.tc_dictionaryconvert().GetNewValue("color", "2"));

            var relief = new BLL.tc_carcoderelief();
            // Reliefs at one and two hours after In give 2+3=5 hours. The one an hour before In is
            // left out. Ids and operators come back in insertion order.
            int first = relief.Add(new Model.tc_carcoderelief { CarCode = "粤R1", operationDate = In.AddHours(1), reliefHour = 2, operatorID = 7 });
            relief.Add(new Model.tc_carcoderelief { CarCode = "粤R1", operationDate = In.AddHours(2), reliefHour = 3, operatorID = 8 });
            relief.Add(new Model.tc_carcoderelief { CarCode = "粤R1", operationDate = In.AddHours(-1), reliefHour = 5, operatorID = 9 });
            List<int> ids, operators;
            Assert.Equal(5, relief.GetReliefHourByCarCode("粤R1", In, out ids, out operators));
            Assert.Equal(new[] { first, first + 1 }, ids);
            Assert.Equal(new[] { 7, 8 }, operators);

            var coupons = new BLL.tc_discountcouponrecords();
            coupons.Add(new Model.tc_discountcouponrecords { carCode = "粤R2", serial = "CS1", intime = In, discountcode = "CODE1", discountroleid = 4 });
            Assert.Single(coupons.GetModelListBycarCodeAndInTime("粤R2", In));
            Assert.Single(coupons.GetModelListBySerialAndInTime("CS1", In));
            // An empty serial returns null rather than an empty list.
            Assert.Null(coupons.GetModelListBySerialAndInTime("", In));
            Assert.True(coupons.IsExistByReiefNumber("CODE1"));
            Assert.False(coupons.IsExistByReiefNumber("CODE2"));
            Assert.True(coupons.IsExistByShopReliefID(4));
            Assert.False(coupons.IsExistByShopReliefID(5));

            var prints = new BLL.tc_discountprintrecords();
            Assert.True(prints.Add(new Model.tc_discountprintrecords()));
            // The table was cleared, so the highest id is the row just added. Updating an id that
            // does not exist returns false.
            int printId = prints.GetMaxId();
            Assert.True(prints.Exists(printId));
            Assert.True(prints.Update(new Model.tc_discountprintrecords { id = printId }));
            Assert.False(prints.Update(new Model.tc_discountprintrecords { id = printId + 1 }));
            int total;
            Assert.Single(prints.Get_RecordPage(5, 1, "", out total, "tc_discountprintrecords", "id"));
            Assert.True(prints.Delete(printId));
            Assert.Empty(prints.GetModelList(""));
        }

        [Fact]
        public void InterfaceTablesAreCreatedWhenMissing()
        {
            foreach (string table in new[] { "pi_client", "pi_package", "pi_parameter" })
                Sql("drop table if exists " + table);
            new BLL.pi_client().CreateTableIfNotExist();
            new BLL.pi_package().CreateTableIfNotExist();
            var parameters = new BLL.pi_parameter();
            parameters.CreateTableIfNotExist();
            parameters.Add(new Model.pi_parameter { ParentName = "net" });
            // The second CreateTableIfNotExist keeps the first row. Both rows below id 3 are net,
            // so only net is returned; rebuilding the table would have put gate at id 2.
            parameters.CreateTableIfNotExist();
            parameters.Add(new Model.pi_parameter { ParentName = "net" });
            parameters.Add(new Model.pi_parameter { ParentName = "gate" });
            // A 255-character ParentName is also expected to insert.
            parameters.Add(new Model.pi_parameter { ParentName = new string('n', 255) });
            Assert.Equal(new[] { "net" }, parameters.GetPossibleParentName("RecordID<3"));
            Assert.True(new BLL.pi_client().Add(new Model.pi_client()));
            Assert.True(new BLL.pi_package().Add(new Model.pi_package()));
        }

        [Fact]
        public void CardRecordsExportLinesAndNextSequence()
        {
            var cards = new BLL.tc_shm1cardrecords();
            // With no card records, both lookups return 0.
            Assert.Equal(0, cards.SearchLocalTxnSeq("ST1"));
            Assert.Equal(0, cards.GetMaxId());
            cards.Add(new Model.tc_shm1cardrecords { StationNo = "ST1", CorpId = "123", LocalTxnSeq = 4, TxnDate = "20261214", TxnAmt = "500", TermSeqId = "Z" });
            cards.Add(new Model.tc_shm1cardrecords { StationNo = "ST1", CorpId = "9", LocalTxnSeq = 5, TxnDate = "20261220" });
            cards.Add(new Model.tc_shm1cardrecords { StationNo = "ST2", CorpId = "9", LocalTxnSeq = 9, TxnDate = "20261214" });
            // The highest LocalTxnSeq for ST1 is 5; ST2's 9 is not counted.
            Assert.Equal(5, cards.SearchLocalTxnSeq("ST1"));
            List<string> lines = cards.GetSHM1Data("ST1", new DateTime(2026, 12, 14), new DateTime(2026, 12, 15));
            // Only the first ST1 record falls inside the date range. Its line is CorpId
            // left-padded with zeros to 11 characters, then LocalTxnSeq, TxnAmt, TxnDate and
            // TermSeqId.
            Assert.Equal("00000000123" + "4" + "500" + "20261214" + "Z", lines.Single());
        }
    }
}
