/*
 * Checks that table rows read their texts through i18n, and that a random tip is one tip row's
 * text.
 */
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataTableTests
{
	[Fact]
	public void RowsReadTheirTextsThroughI18n()
	{
		Assert.Equal("A better car is recommended.", LimitInfoData.datas[LimitInfoData.LMT_RMD_LVL].Hint);
		Assert.Equal("London", TrackInfoData.datas[TrackInfoData.TRACK_LONDON].TrackName);
		Assert.Equal("Nitro", TypeInfoData.datas[TypeInfoData.T_N2O].TypeName);
	}

	[Fact]
	public void RandomTipIsTheTextOfATipRow()
	{
		// GetRandomTip gives a text, not an id, so each tip row's TipId is passed through i18n
		// before comparing.
		Assert.Contains(TipInfoModel.GetRandomTip(), TipInfoData.datas.Select(tip => i18n.GetString(tip.TipId)));
	}
}
