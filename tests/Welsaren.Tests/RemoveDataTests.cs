using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The developers' mid-way clean-up (SalesOptionsHidden's Remove Data), opened from its menu
    /// row, with the inventory masters and the accommodation ticked: both stages run to the commit,
    /// their tables are empty (the item groups' cess rows too), a new brand name starts again from 1 and
    /// Brand Names, opening on the default commodity, adds a group.
    /// </summary>
    [Collection("Last")]
    public class RemoveDataTests
    {
        StartFixture start;

        public RemoveDataTests(StartFixture fixture)
        {
            start = fixture;
        }

        [Fact]
        public void TheInventoryAndAccommodationStagesRunToTheirCommit()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            scalar("insert into brandNames(brandName) values('REMOVED BRAND')");
            scalar("insert into itemCessRate select isnull(max(igId),0)+1,0,'2019-07-01' from itemCessRate");
            scalar("insert into roomCategories(categoryId,category,rent,treatment) select isnull(max(categoryId),0)+1,'REMOVED CATEGORY',10,'N' from roomCategories");
            List<string> boxes = new List<string>();
            withScreen("Sales Options[Hidden, for Developers Only];SalesOptionsHidden;9;menu", boxes, screen =>
            {
                get<CheckBox>(screen, "chkInventoryMaster").Checked = true;
                get<CheckBox>(screen, "chkRemoveAccommodationData").Checked = true;
                call(screen, "btnOk_Click", get<Button>(screen, "btnOk"));
            });
            Assert.Equal("OK..", boxes[boxes.Count - 1]);
            foreach (string table in new[] { "brandNames", "itemsGroup", "itemCessRate", "roomCategories", "rooms" })
                Assert.Equal("0", scalar("select count(*) from " + table));
            Assert.Equal("1", scalar("insert into brandNames(brandName) values('FIRST BRAND'); select brandId from brandNames"));
            // GENERAL as the default commodity (on a fresh database both are 0): Brand Names opens on it
            scalar("update registryTable set entryValue=(select cyId from commodities) where fentry='dfCommodityId'");
            withScreen("Add/Edit Brand Names;ItemGroupManagement;6;menu", boxes, screen =>
            {
                get<TextBox>(screen, "txtItemGroup").Text = "FIRST GROUP";
                get<TextBox>(screen, "txtIgCode").Text = "FG";
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            Assert.Equal("1", scalar("select count(*) from itemsGroup g join itemCessRate c on c.igId=g.igId where itemGroup='FIRST GROUP'"));
        }
    }
}
