namespace App.Text
{
	internal partial class StringDecoder
	{
		// Accessors the program calls that no piece of this class held. Each reads a slice of its
		// own, past the ranges of the other pieces.
		internal static object ApiRoot()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202678, 20);
		}

		internal static object BorderWidthElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202698, 20);
		}

		internal static object BottomLabelElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202718, 20);
		}

		internal static object CacheFilePattern()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202738, 20);
		}

		internal static object CacheFilterFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202758, 20);
		}

		internal static object CacheFolderName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202778, 20);
		}

		internal static object CacheRecordElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202798, 20);
		}

		internal static object CacheRootElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202818, 20);
		}

		internal static object CarriageReturnLineFeedText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202838, 20);
		}

		internal static object CommandBoxName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202858, 20);
		}

		internal static object CommandResponseFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202878, 20);
		}

		internal static object ComputedElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202898, 20);
		}

		internal static object ControlName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202918, 20);
		}

		internal static object DatabaseElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202938, 20);
		}

		internal static object DecimalsDisplayElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202958, 20);
		}

		internal static object DecimalsElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202978, 20);
		}

		internal static object DecodeClearCodesButtonName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 202998, 20);
		}

		internal static object DecodeClearCodesText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203018, 20);
		}

		internal static object DecodeColorsElementName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203038, 20);
		}

		internal static object DecodeColorText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203058, 20);
		}

		internal static object DecodeConfigureButtonText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203078, 20);
		}

		internal static object DecodeConfigureName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203098, 20);
		}

		internal static object DecodeConfigureSeparatorName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203118, 20);
		}

		internal static object DecodeContinuousButtonText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203138, 20);
		}

		internal static object DecodeDateLineFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203158, 20);
		}

		internal static object DecodeDecreaseButtonName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203178, 20);
		}

		internal static object DecodeDefaultDisplayText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203198, 20);
		}

		internal static object DecodeDefaultExtension()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203218, 20);
		}

		internal static object DecodeDefaultStoreName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203238, 20);
		}

		internal static object DecodeDisplayElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203258, 20);
		}

		internal static object DecodeDistanceName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203278, 20);
		}

		internal static object DecodeDistanceTitle()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203298, 20);
		}

		internal static object DecodeEnabledElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203318, 20);
		}

		internal static object DecodeEngineElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203338, 20);
		}

		internal static object DecodeErrorPrefix()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203358, 20);
		}

		internal static object DecodeExportExtension()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203378, 20);
		}

		internal static object DecodeFileFilterFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203398, 20);
		}

		internal static object DecodeFileNameFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203418, 20);
		}

		internal static object DecodeFilterElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203438, 20);
		}

		internal static object DecodeFrameColumnName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203458, 20);
		}

		internal static object DecodeFramePropertyName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203478, 20);
		}

		internal static object DecodeFreezeFrameText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203498, 20);
		}

		internal static object DecodeFuelCaptionFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203518, 20);
		}

		internal static object DecodeFuelUsedName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203538, 20);
		}

		internal static object DecodeFuelUsedTitle()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203558, 20);
		}

		internal static object DecodeHeaderFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203578, 20);
		}

		internal static object DecodeHeaderUnderline()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203598, 20);
		}

		internal static object DecodeIdentityElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203618, 20);
		}

		internal static object DecodeIncreaseButtonName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203638, 20);
		}

		internal static object DecodeLabelValueFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203658, 20);
		}

		internal static object DecodeLimitsElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203678, 20);
		}

		internal static object DecodeLoadButtonName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203698, 20);
		}

		internal static object DecodeLoadButtonText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203718, 20);
		}

		internal static object DecodeModeElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203738, 20);
		}

		internal static object DecodeNewTripButtonName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203758, 20);
		}

		internal static object DecodeNewTripButtonText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203778, 20);
		}

		internal static object DecodeNoSourceText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203798, 20);
		}

		internal static object DecodeNotesElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203818, 20);
		}

		internal static object DecodeNumericStepperName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203838, 20);
		}

		internal static object DecodeOpenButtonName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203858, 20);
		}

		internal static object DecodeParameterLineFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203878, 20);
		}

		internal static object DecodePreferencesRoot()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203898, 20);
		}

		internal static object DecodeRangesElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203918, 20);
		}

		internal static object DecodeReasonLabelName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203938, 20);
		}

		internal static object DecodeRefreshButtonName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203958, 20);
		}

		internal static object DecodeRefreshText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203978, 20);
		}

		internal static object DecodeReportFileName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 203998, 20);
		}

		internal static object DecodeReportFilter()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204018, 20);
		}

		internal static object DecodeResetButtonName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204038, 20);
		}

		internal static object DecodeResetButtonText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204058, 20);
		}

		internal static object DecodeRootElementName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204078, 20);
		}

		internal static object DecodeSaveButtonName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204098, 20);
		}

		internal static object DecodeScanElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204118, 20);
		}

		internal static object DecodeSensorElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204138, 20);
		}

		internal static object DecodeSeparatorLine()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204158, 20);
		}

		internal static object DecodeSourceElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204178, 20);
		}

		internal static object DecodeStatusFontName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204198, 20);
		}

		internal static object DecodeStatusLabelName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204218, 20);
		}

		internal static object DecodeStatusLabelText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204238, 20);
		}

		internal static object DecodeStopButtonText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204258, 20);
		}

		internal static object DecodeStopSeparatorName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204278, 20);
		}

		internal static object DecodeStoreButtonName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204298, 20);
		}

		internal static object DecodeStoreButtonText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204318, 20);
		}

		internal static object DecodeStoreNameTemplate()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204338, 20);
		}

		internal static object DecodeTargetElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204358, 20);
		}

		internal static object DecodeTestLineFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204378, 20);
		}

		internal static object DecodeTextFileFilter()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204398, 20);
		}

		internal static object DecodeThirdSeparatorName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204418, 20);
		}

		internal static object DecodeTimingElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204438, 20);
		}

		internal static object DecodeTitleFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204458, 20);
		}

		internal static object DecodeToolVersion()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204478, 20);
		}

		internal static object DecodeTripCaptionFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204498, 20);
		}

		internal static object DecodeTripFuelUsedName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204518, 20);
		}

		internal static object DecodeTripFuelUsedTitle()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204538, 20);
		}

		internal static object DecodeTripMeterName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204558, 20);
		}

		internal static object DecodeUnitLabelName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204578, 20);
		}

		internal static object DecodeUnitLabelText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204598, 20);
		}

		internal static object DecodeUnitsColumnName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204618, 20);
		}

		internal static object DecodeUpdateCheckerFormName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204638, 20);
		}

		internal static object DecodeValueColumnName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204658, 20);
		}

		internal static object DecodeValueText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204678, 20);
		}

		internal static object DecodeValueTextBoxName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204698, 20);
		}

		internal static object DecodeValueTextBoxText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204718, 20);
		}

		internal static object DecodeVehicleElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204738, 20);
		}

		internal static object DecodeVerboseElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204758, 20);
		}

		internal static object DecodeViewName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204778, 20);
		}

		internal static object DecodeWarningPrefix()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204798, 20);
		}

		internal static object DefaultFileName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204818, 20);
		}

		internal static object DefaultModuleHeaderText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204838, 20);
		}

		internal static object DisplayNameElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204858, 20);
		}

		internal static object DisplayStringFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204878, 20);
		}

		internal static object DisplayValueOnlyElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204898, 20);
		}

		internal static object DownloadUrlFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204918, 20);
		}

		internal static object drw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204938, 20);
		}

		internal static object dsw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204958, 20);
		}

		internal static object dsx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204978, 20);
		}

		internal static object dup()
		{
			return textEncoding.GetString((byte[])EncryptedData, 204998, 20);
		}

		internal static object dwt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205018, 20);
		}

		internal static object dxd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205038, 20);
		}

		internal static object dxe()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205058, 20);
		}

		internal static object dxh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205078, 20);
		}

		internal static object dxl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205098, 20);
		}

		internal static object ead()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205118, 20);
		}

		internal static object ebm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205138, 20);
		}

		internal static object ebn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205158, 20);
		}

		internal static object ebu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205178, 20);
		}

		internal static object ejm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205198, 20);
		}

		internal static object elo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205218, 20);
		}

		internal static object elp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205238, 20);
		}

		internal static object elq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205258, 20);
		}

		internal static object emj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205278, 20);
		}

		internal static object enc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205298, 20);
		}

		internal static object end()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205318, 20);
		}

		internal static object epu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205338, 20);
		}

		internal static object epv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205358, 20);
		}

		internal static object eqa()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205378, 20);
		}

		internal static object eqb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205398, 20);
		}

		internal static object eqc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205418, 20);
		}

		internal static object eqd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205438, 20);
		}

		internal static object eqe()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205458, 20);
		}

		internal static object eqf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205478, 20);
		}

		internal static object eqg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205498, 20);
		}

		internal static object eqh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205518, 20);
		}

		internal static object eqi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205538, 20);
		}

		internal static object eqj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205558, 20);
		}

		internal static object eqk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205578, 20);
		}

		internal static object eql()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205598, 20);
		}

		internal static object eth()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205618, 20);
		}

		internal static object ewl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205638, 20);
		}

		internal static object ewo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205658, 20);
		}

		internal static object ewp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205678, 20);
		}

		internal static object ewr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205698, 20);
		}

		internal static object ews()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205718, 20);
		}

		internal static object ewt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205738, 20);
		}

		internal static object ewu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205758, 20);
		}

		internal static object ewv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205778, 20);
		}

		internal static object eww()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205798, 20);
		}

		internal static object ewx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205818, 20);
		}

		internal static object ewy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205838, 20);
		}

		internal static object ewz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205858, 20);
		}

		internal static object exa()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205878, 20);
		}

		internal static object exb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205898, 20);
		}

		internal static object exc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205918, 20);
		}

		internal static object exd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205938, 20);
		}

		internal static object exe()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205958, 20);
		}

		internal static object exf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205978, 20);
		}

		internal static object eyz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 205998, 20);
		}

		internal static object fck()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206018, 20);
		}

		internal static object fcl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206038, 20);
		}

		internal static object fcm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206058, 20);
		}

		internal static object fcn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206078, 20);
		}

		internal static object fco()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206098, 20);
		}

		internal static object fcp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206118, 20);
		}

		internal static object fcq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206138, 20);
		}

		internal static object fcr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206158, 20);
		}

		internal static object fcs()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206178, 20);
		}

		internal static object fct()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206198, 20);
		}

		internal static object fcu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206218, 20);
		}

		internal static object fcv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206238, 20);
		}

		internal static object fcw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206258, 20);
		}

		internal static object fcx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206278, 20);
		}

		internal static object fcy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206298, 20);
		}

		internal static object fcz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206318, 20);
		}

		internal static object fda()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206338, 20);
		}

		internal static object feb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206358, 20);
		}

		internal static object fec()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206378, 20);
		}

		internal static object fed()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206398, 20);
		}

		internal static object fee()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206418, 20);
		}

		internal static object fef()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206438, 20);
		}

		internal static object feg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206458, 20);
		}

		internal static object feh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206478, 20);
		}

		internal static object fei()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206498, 20);
		}

		internal static object fej()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206518, 20);
		}

		internal static object fek()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206538, 20);
		}

		internal static object fel()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206558, 20);
		}

		internal static object fem()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206578, 20);
		}

		internal static object fen()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206598, 20);
		}

		internal static object feo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206618, 20);
		}

		internal static object fep()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206638, 20);
		}

		internal static object feq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206658, 20);
		}

		internal static object fer()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206678, 20);
		}

		internal static object fes()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206698, 20);
		}

		internal static object fet()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206718, 20);
		}

		internal static object feu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206738, 20);
		}

		internal static object fev()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206758, 20);
		}

		internal static object few()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206778, 20);
		}

		internal static object fex()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206798, 20);
		}

		internal static object fey()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206818, 20);
		}

		internal static object fez()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206838, 20);
		}

		internal static object ffa()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206858, 20);
		}

		internal static object ffb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206878, 20);
		}

		internal static object ffc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206898, 20);
		}

		internal static object ffd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206918, 20);
		}

		internal static object ffe()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206938, 20);
		}

		internal static object fff()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206958, 20);
		}

		internal static object ffg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206978, 20);
		}

		internal static object ffh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 206998, 20);
		}

		internal static object ffi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207018, 20);
		}

		internal static object ffj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207038, 20);
		}

		internal static object ffk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207058, 20);
		}

		internal static object ffl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207078, 20);
		}

		internal static object ffm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207098, 20);
		}

		internal static object ffn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207118, 20);
		}

		internal static object ffo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207138, 20);
		}

		internal static object ffp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207158, 20);
		}

		internal static object ffq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207178, 20);
		}

		internal static object ffr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207198, 20);
		}

		internal static object ffs()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207218, 20);
		}

		internal static object fgh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207238, 20);
		}

		internal static object fgi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207258, 20);
		}

		internal static object fgj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207278, 20);
		}

		internal static object fgk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207298, 20);
		}

		internal static object fgl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207318, 20);
		}

		internal static object fgm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207338, 20);
		}

		internal static object fgn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207358, 20);
		}

		internal static object fgo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207378, 20);
		}

		internal static object fgp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207398, 20);
		}

		internal static object fgq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207418, 20);
		}

		internal static object fgr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207438, 20);
		}

		internal static object fgs()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207458, 20);
		}

		internal static object fgt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207478, 20);
		}

		internal static object fgu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207498, 20);
		}

		internal static object fgv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207518, 20);
		}

		internal static object fgw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207538, 20);
		}

		internal static object fgx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207558, 20);
		}

		internal static object fgy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207578, 20);
		}

		internal static object fgz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207598, 20);
		}

		internal static object fha()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207618, 20);
		}

		internal static object fhb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207638, 20);
		}

		internal static object fhc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207658, 20);
		}

		internal static object fhd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207678, 20);
		}

		internal static object fhe()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207698, 20);
		}

		internal static object fhf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207718, 20);
		}

		internal static object fhg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207738, 20);
		}

		internal static object fhh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207758, 20);
		}

		internal static object fhi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207778, 20);
		}

		internal static object fhy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207798, 20);
		}

		internal static object fhz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207818, 20);
		}

		internal static object fia()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207838, 20);
		}

		internal static object fib()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207858, 20);
		}

		internal static object fic()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207878, 20);
		}

		internal static object fid()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207898, 20);
		}

		internal static object fie()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207918, 20);
		}

		internal static object fif()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207938, 20);
		}

		internal static object fig()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207958, 20);
		}

		internal static object fih()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207978, 20);
		}

		internal static object fii()
		{
			return textEncoding.GetString((byte[])EncryptedData, 207998, 20);
		}

		internal static object fij()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208018, 20);
		}

		internal static object fik()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208038, 20);
		}

		internal static object fil()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208058, 20);
		}

		internal static object fim()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208078, 20);
		}

		internal static object fin()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208098, 20);
		}

		internal static object fio()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208118, 20);
		}

		internal static object fjc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208138, 20);
		}

		internal static object fjd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208158, 20);
		}

		internal static object fje()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208178, 20);
		}

		internal static object fjf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208198, 20);
		}

		internal static object fjg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208218, 20);
		}

		internal static object fjx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208238, 20);
		}

		internal static object fky()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208258, 20);
		}

		internal static object fkz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208278, 20);
		}

		internal static object fla()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208298, 20);
		}

		internal static object flb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208318, 20);
		}

		internal static object flc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208338, 20);
		}

		internal static object flf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208358, 20);
		}

		internal static object flg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208378, 20);
		}

		internal static object flh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208398, 20);
		}

		internal static object fli()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208418, 20);
		}

		internal static object flj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208438, 20);
		}

		internal static object flk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208458, 20);
		}

		internal static object fll()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208478, 20);
		}

		internal static object flm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208498, 20);
		}

		internal static object fln()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208518, 20);
		}

		internal static object flo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208538, 20);
		}

		internal static object flp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208558, 20);
		}

		internal static object flq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208578, 20);
		}

		internal static object flv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208598, 20);
		}

		internal static object flw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208618, 20);
		}

		internal static object fmh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208638, 20);
		}

		internal static object fok()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208658, 20);
		}

		internal static object FontElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208678, 20);
		}

		internal static object fwt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208698, 20);
		}

		internal static object fwu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208718, 20);
		}

		internal static object fwv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208738, 20);
		}

		internal static object fww()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208758, 20);
		}

		internal static object HelpFileName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208778, 20);
		}

		internal static object IndexedNameFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208798, 20);
		}

		internal static object LabelFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208818, 20);
		}

		internal static object LicensePublicKey()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208838, 20);
		}

		internal static object LicenseSignatureHeader()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208858, 20);
		}

		internal static object LineFeedText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208878, 20);
		}

		internal static object ListSeparator()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208898, 20);
		}

		internal static object LogFileExtension()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208918, 20);
		}

		internal static object LogFileFilter()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208938, 20);
		}

		internal static object LogFileNameFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208958, 20);
		}

		internal static object MaxElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208978, 20);
		}

		internal static object MaximumElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 208998, 20);
		}

		internal static object MergedFolderName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209018, 20);
		}

		internal static object MinElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209038, 20);
		}

		internal static object MinimumElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209058, 20);
		}

		internal static object MinorTicksElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209078, 20);
		}

		internal static object ModuleHeaderComboName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209098, 20);
		}

		internal static object ModuleHeaderLabelName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209118, 20);
		}

		internal static object ModuleHeaderLabelText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209138, 20);
		}

		internal static object ModuleHeaderSeparatorName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209158, 20);
		}

		internal static object MultiplierElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209178, 20);
		}

		internal static object NameElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209198, 20);
		}

		internal static object NoAdapterName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209218, 20);
		}

		internal static object NoDataPrefixText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209238, 20);
		}

		internal static object NumberFontElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209258, 20);
		}

		internal static object PairFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209278, 20);
		}

		internal static object PanelName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209298, 20);
		}

		internal static object PathsArgumentName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209318, 20);
		}

		internal static object PauseButtonName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209338, 20);
		}

		internal static object PauseButtonText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209358, 20);
		}

		internal static object PauseSeparatorName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209378, 20);
		}

		internal static object PendingBatchPrefix()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209398, 20);
		}

		internal static object PendingBatchSelector()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209418, 20);
		}

		internal static object PendingBatchSuffix()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209438, 20);
		}

		internal static object PendingFileName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209458, 20);
		}

		internal static object PendingFolderName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209478, 20);
		}

		internal static object PendingListElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209498, 20);
		}

		internal static object PendingRootElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209518, 20);
		}

		internal static object PendingRootFolderName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209538, 20);
		}

		internal static object PendingShareFolderName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209558, 20);
		}

		internal static object PidParameterElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209578, 20);
		}

		internal static object PlayFileButtonName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209598, 20);
		}

		internal static object PlayFileButtonText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209618, 20);
		}

		internal static object PowerBarControlName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209638, 20);
		}

		internal static object ReadButtonName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209658, 20);
		}

		internal static object ReadButtonText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209678, 20);
		}

		internal static object ReadingStatusFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209698, 20);
		}

		internal static object RecordBorderlineCountElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209718, 20);
		}

		internal static object RecordNormalCountElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209738, 20);
		}

		internal static object RecordOverrunCountElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209758, 20);
		}

		internal static object RecordSevereCountElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209778, 20);
		}

		internal static object RecordSourceElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209798, 20);
		}

		internal static object RecordStartElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209818, 20);
		}

		internal static object RecordStopElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209838, 20);
		}

		internal static object RedLineElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209858, 20);
		}

		internal static object RefreshIntervalElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209878, 20);
		}

		internal static object RescanPromptEnd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209898, 20);
		}

		internal static object RescanPromptStart()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209918, 20);
		}

		internal static object ResponseBoxName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209938, 20);
		}

		internal static object ResponseFontName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209958, 20);
		}

		internal static object ScanChangesMessage()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209978, 20);
		}

		internal static object ScanFailedMessage()
		{
			return textEncoding.GetString((byte[])EncryptedData, 209998, 20);
		}

		internal static object ScanInProgress()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210018, 20);
		}

		internal static object ScanNetworkStatusFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210038, 20);
		}

		internal static object ScanNoChangesMessage()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210058, 20);
		}

		internal static object ScanStatus()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210078, 20);
		}

		internal static object SettingsArgumentName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210098, 20);
		}

		internal static object ShowNameElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210118, 20);
		}

		internal static object ShowTicksElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210138, 20);
		}

		internal static object ShowValueElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210158, 20);
		}

		internal static object SquareElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210178, 20);
		}

		internal static object StartAngleElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210198, 20);
		}

		internal static object SweepAngleElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210218, 20);
		}

		internal static object TickLengthElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210238, 20);
		}

		internal static object TicksElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210258, 20);
		}

		internal static object TitledContainerName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210278, 20);
		}

		internal static object TitleFontElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210298, 20);
		}

		internal static object VersionElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210318, 20);
		}

		internal static object VersionFileName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210338, 20);
		}

		internal static object VersionRootElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210358, 20);
		}

		internal static object ZonesElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210378, 20);
		}

		internal static object ChannelQueryFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221950, 20);
		}

		internal static object ContentApiKey()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221970, 20);
		}

		internal static object ContentApiSecret()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221990, 20);
		}

		internal static object ContentApplicationId()
		{
			return textEncoding.GetString((byte[])EncryptedData, 222010, 20);
		}

		internal static object ManifestEntryElement()
		{
			return textEncoding.GetString((byte[])EncryptedData, 222030, 20);
		}

		internal static object ManifestNameAttribute()
		{
			return textEncoding.GetString((byte[])EncryptedData, 222050, 20);
		}

		internal static object ManifestQueryFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 222070, 20);
		}

		internal static object ManifestVersionAttribute()
		{
			return textEncoding.GetString((byte[])EncryptedData, 222090, 20);
		}

		internal static object PackageArchiveExtension()
		{
			return textEncoding.GetString((byte[])EncryptedData, 222110, 20);
		}

		internal static object PackageUrlFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 222130, 20);
		}

		internal static object QuerySeparator()
		{
			return textEncoding.GetString((byte[])EncryptedData, 222150, 20);
		}
	}
}
