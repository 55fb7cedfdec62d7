namespace App.Text
{
	internal partial class StringDecoder
	{
		// Accessors the OBD part calls (through App.StringDecoding) that no piece of this class held.
		// Each reads a slice of its own, past the ranges of the other pieces.
		internal static object AddressFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210398, 20);
		}

		internal static object AddressLead()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210418, 20);
		}

		internal static object AddressTrail()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210438, 20);
		}

		internal static object agsg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210458, 20);
		}

		internal static object agsy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210478, 20);
		}

		internal static object agsz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210498, 20);
		}

		internal static object agta()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210518, 20);
		}

		internal static object agtv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210538, 20);
		}

		internal static object agtw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210558, 20);
		}

		internal static object agty()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210578, 20);
		}

		internal static object agtz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210598, 20);
		}

		internal static object agug()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210618, 20);
		}

		internal static object aguh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210638, 20);
		}

		internal static object agui()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210658, 20);
		}

		internal static object aguj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210678, 20);
		}

		internal static object aguk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210698, 20);
		}

		internal static object agul()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210718, 20);
		}

		internal static object agum()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210738, 20);
		}

		internal static object agun()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210758, 20);
		}

		internal static object aguo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210778, 20);
		}

		internal static object agup()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210798, 20);
		}

		internal static object agvb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210818, 20);
		}

		internal static object agvt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210838, 20);
		}

		internal static object agvz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210858, 20);
		}

		internal static object ahzo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210878, 20);
		}

		internal static object aiwm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210898, 20);
		}

		internal static object aiwn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210918, 20);
		}

		internal static object aiwo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210938, 20);
		}

		internal static object aiwp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210958, 20);
		}

		internal static object aiwq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210978, 20);
		}

		internal static object aiwr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 210998, 20);
		}

		internal static object aiws()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211018, 20);
		}

		internal static object aiwv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211038, 20);
		}

		internal static object ajgr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211058, 20);
		}

		internal static object ajgs()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211078, 20);
		}

		internal static object ajgt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211098, 20);
		}

		internal static object ajgu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211118, 20);
		}

		internal static object ajgv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211138, 20);
		}

		internal static object ajgw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211158, 20);
		}

		internal static object ajje()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211178, 20);
		}

		internal static object ajji()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211198, 20);
		}

		internal static object ajpg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211218, 20);
		}

		internal static object ajph()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211238, 20);
		}

		internal static object ajpi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211258, 20);
		}

		internal static object ajpj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211278, 20);
		}

		internal static object ajpk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211298, 20);
		}

		internal static object ajpl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211318, 20);
		}

		internal static object ajpm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211338, 20);
		}

		internal static object ajpn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211358, 20);
		}

		internal static object ajpo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211378, 20);
		}

		internal static object ajpq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211398, 20);
		}

		internal static object ajpr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211418, 20);
		}

		internal static object ajps()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211438, 20);
		}

		internal static object ajpt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211458, 20);
		}

		internal static object ajpu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211478, 20);
		}

		internal static object ajpv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211498, 20);
		}

		internal static object ajpw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211518, 20);
		}

		internal static object ajpx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211538, 20);
		}

		internal static object ajpy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211558, 20);
		}

		internal static object ajpz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211578, 20);
		}

		internal static object ajqa()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211598, 20);
		}

		internal static object ajqb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211618, 20);
		}

		internal static object ajqc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211638, 20);
		}

		internal static object ajqd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211658, 20);
		}

		internal static object ajqe()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211678, 20);
		}

		internal static object ajqf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211698, 20);
		}

		internal static object ajqg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211718, 20);
		}

		internal static object ajqh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211738, 20);
		}

		internal static object ajqi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211758, 20);
		}

		internal static object ajqj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211778, 20);
		}

		internal static object ajqk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211798, 20);
		}

		internal static object ajql()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211818, 20);
		}

		internal static object ajqm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211838, 20);
		}

		internal static object ajqn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211858, 20);
		}

		internal static object ajqo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211878, 20);
		}

		internal static object ajqp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211898, 20);
		}

		internal static object ajqq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211918, 20);
		}

		internal static object ajqr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211938, 20);
		}

		internal static object ajqs()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211958, 20);
		}

		internal static object ajqt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211978, 20);
		}

		internal static object ajqu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 211998, 20);
		}

		internal static object ajqv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212018, 20);
		}

		internal static object ajqw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212038, 20);
		}

		internal static object ajqx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212058, 20);
		}

		internal static object ajqy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212078, 20);
		}

		internal static object ajqz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212098, 20);
		}

		internal static object ajra()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212118, 20);
		}

		internal static object ajrb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212138, 20);
		}

		internal static object ajrc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212158, 20);
		}

		internal static object ajrd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212178, 20);
		}

		internal static object ajre()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212198, 20);
		}

		internal static object ajrf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212218, 20);
		}

		internal static object ajrg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212238, 20);
		}

		internal static object ajrh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212258, 20);
		}

		internal static object ajri()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212278, 20);
		}

		internal static object ajrj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212298, 20);
		}

		internal static object ajrk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212318, 20);
		}

		internal static object ajrl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212338, 20);
		}

		internal static object ajrm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212358, 20);
		}

		internal static object ajrn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212378, 20);
		}

		internal static object ajro()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212398, 20);
		}

		internal static object ajrp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212418, 20);
		}

		internal static object ajrq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212438, 20);
		}

		internal static object ajrr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212458, 20);
		}

		internal static object ajrs()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212478, 20);
		}

		internal static object ajrt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212498, 20);
		}

		internal static object ajru()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212518, 20);
		}

		internal static object ajrv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212538, 20);
		}

		internal static object ajrw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212558, 20);
		}

		internal static object ajrx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212578, 20);
		}

		internal static object ajry()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212598, 20);
		}

		internal static object ajrz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212618, 20);
		}

		internal static object ajsa()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212638, 20);
		}

		internal static object ajsb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212658, 20);
		}

		internal static object ajsc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212678, 20);
		}

		internal static object ajuy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212698, 20);
		}

		internal static object ajuz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212718, 20);
		}

		internal static object ajva()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212738, 20);
		}

		internal static object ajvb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212758, 20);
		}

		internal static object ajvc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212778, 20);
		}

		internal static object ajvd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212798, 20);
		}

		internal static object ajve()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212818, 20);
		}

		internal static object ajvf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212838, 20);
		}

		internal static object ajvg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212858, 20);
		}

		internal static object ajvh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212878, 20);
		}

		internal static object ajvi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212898, 20);
		}

		internal static object ajvj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212918, 20);
		}

		internal static object ajvk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212938, 20);
		}

		internal static object ajvl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212958, 20);
		}

		internal static object ajvm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212978, 20);
		}

		internal static object ajvn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 212998, 20);
		}

		internal static object ajvo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213018, 20);
		}

		internal static object ajvp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213038, 20);
		}

		internal static object ajvq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213058, 20);
		}

		internal static object ajvr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213078, 20);
		}

		internal static object ajvs()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213098, 20);
		}

		internal static object ajvt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213118, 20);
		}

		internal static object ajvu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213138, 20);
		}

		internal static object ajvv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213158, 20);
		}

		internal static object ajvw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213178, 20);
		}

		internal static object ajvx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213198, 20);
		}

		internal static object ajvy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213218, 20);
		}

		internal static object ajvz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213238, 20);
		}

		internal static object ajwa()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213258, 20);
		}

		internal static object ajwb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213278, 20);
		}

		internal static object ajwc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213298, 20);
		}

		internal static object ajwd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213318, 20);
		}

		internal static object ajwe()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213338, 20);
		}

		internal static object ajwf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213358, 20);
		}

		internal static object ajwg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213378, 20);
		}

		internal static object ajwh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213398, 20);
		}

		internal static object ajwi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213418, 20);
		}

		internal static object ajwj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213438, 20);
		}

		internal static object ajwk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213458, 20);
		}

		internal static object ajwl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213478, 20);
		}

		internal static object ajwm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213498, 20);
		}

		internal static object ajwn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213518, 20);
		}

		internal static object ajwo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213538, 20);
		}

		internal static object ajwp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213558, 20);
		}

		internal static object ajwq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213578, 20);
		}

		internal static object ajwr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213598, 20);
		}

		internal static object ajws()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213618, 20);
		}

		internal static object ajwt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213638, 20);
		}

		internal static object ajwu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213658, 20);
		}

		internal static object ajwv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213678, 20);
		}

		internal static object ajww()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213698, 20);
		}

		internal static object ajxe()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213718, 20);
		}

		internal static object akcs()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213738, 20);
		}

		internal static object akeu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213758, 20);
		}

		internal static object akfq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213778, 20);
		}

		internal static object akgd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213798, 20);
		}

		internal static object akge()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213818, 20);
		}

		internal static object akgq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213838, 20);
		}

		internal static object akgr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213858, 20);
		}

		internal static object akhk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213878, 20);
		}

		internal static object akhl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213898, 20);
		}

		internal static object akhm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213918, 20);
		}

		internal static object akia()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213938, 20);
		}

		internal static object akic()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213958, 20);
		}

		internal static object akid()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213978, 20);
		}

		internal static object akie()
		{
			return textEncoding.GetString((byte[])EncryptedData, 213998, 20);
		}

		internal static object akio()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214018, 20);
		}

		internal static object akne()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214038, 20);
		}

		internal static object aknh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214058, 20);
		}

		internal static object akni()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214078, 20);
		}

		internal static object aknj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214098, 20);
		}

		internal static object aknk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214118, 20);
		}

		internal static object akpb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214138, 20);
		}

		internal static object akpc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214158, 20);
		}

		internal static object akpn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214178, 20);
		}

		internal static object akpo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214198, 20);
		}

		internal static object akpu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214218, 20);
		}

		internal static object akpv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214238, 20);
		}

		internal static object akpw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214258, 20);
		}

		internal static object akpx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214278, 20);
		}

		internal static object akpz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214298, 20);
		}

		internal static object akqa()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214318, 20);
		}

		internal static object akqb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214338, 20);
		}

		internal static object akqc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214358, 20);
		}

		internal static object akqd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214378, 20);
		}

		internal static object akql()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214398, 20);
		}

		internal static object akqs()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214418, 20);
		}

		internal static object akqt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214438, 20);
		}

		internal static object akqu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214458, 20);
		}

		internal static object akqv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214478, 20);
		}

		internal static object akqw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214498, 20);
		}

		internal static object akqy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214518, 20);
		}

		internal static object akqz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214538, 20);
		}

		internal static object akra()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214558, 20);
		}

		internal static object akrc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214578, 20);
		}

		internal static object akrk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214598, 20);
		}

		internal static object akto()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214618, 20);
		}

		internal static object aktp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214638, 20);
		}

		internal static object aktq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214658, 20);
		}

		internal static object akur()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214678, 20);
		}

		internal static object akus()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214698, 20);
		}

		internal static object akut()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214718, 20);
		}

		internal static object akvg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214738, 20);
		}

		internal static object akvh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214758, 20);
		}

		internal static object akvi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214778, 20);
		}

		internal static object akvj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214798, 20);
		}

		internal static object akvm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214818, 20);
		}

		internal static object akwd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214838, 20);
		}

		internal static object akwt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214858, 20);
		}

		internal static object akwv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214878, 20);
		}

		internal static object akww()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214898, 20);
		}

		internal static object akxa()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214918, 20);
		}

		internal static object akxb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214938, 20);
		}

		internal static object akxf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214958, 20);
		}

		internal static object akxg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214978, 20);
		}

		internal static object akxj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 214998, 20);
		}

		internal static object akxk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215018, 20);
		}

		internal static object akxl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215038, 20);
		}

		internal static object akxm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215058, 20);
		}

		internal static object akxo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215078, 20);
		}

		internal static object akxp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215098, 20);
		}

		internal static object akxx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215118, 20);
		}

		internal static object akxy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215138, 20);
		}

		internal static object akxz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215158, 20);
		}

		internal static object akya()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215178, 20);
		}

		internal static object akyb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215198, 20);
		}

		internal static object akyd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215218, 20);
		}

		internal static object akyg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215238, 20);
		}

		internal static object akyh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215258, 20);
		}

		internal static object akyi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215278, 20);
		}

		internal static object akyl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215298, 20);
		}

		internal static object akym()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215318, 20);
		}

		internal static object akyn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215338, 20);
		}

		internal static object akyq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215358, 20);
		}

		internal static object akyt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215378, 20);
		}

		internal static object akyu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215398, 20);
		}

		internal static object akyv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215418, 20);
		}

		internal static object akyw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215438, 20);
		}

		internal static object akyx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215458, 20);
		}

		internal static object akyy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215478, 20);
		}

		internal static object akyz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215498, 20);
		}

		internal static object akza()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215518, 20);
		}

		internal static object akzb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215538, 20);
		}

		internal static object akzc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215558, 20);
		}

		internal static object akzd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215578, 20);
		}

		internal static object akze()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215598, 20);
		}

		internal static object akzf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215618, 20);
		}

		internal static object akzg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215638, 20);
		}

		internal static object akzh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215658, 20);
		}

		internal static object akzi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215678, 20);
		}

		internal static object akzj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215698, 20);
		}

		internal static object akzk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215718, 20);
		}

		internal static object akzl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215738, 20);
		}

		internal static object akzm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215758, 20);
		}

		internal static object akzn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215778, 20);
		}

		internal static object akzo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215798, 20);
		}

		internal static object akzp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215818, 20);
		}

		internal static object akzq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215838, 20);
		}

		internal static object akzr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215858, 20);
		}

		internal static object akzs()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215878, 20);
		}

		internal static object akzt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215898, 20);
		}

		internal static object akzu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215918, 20);
		}

		internal static object akzv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215938, 20);
		}

		internal static object akzw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215958, 20);
		}

		internal static object akzx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215978, 20);
		}

		internal static object akzy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 215998, 20);
		}

		internal static object akzz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216018, 20);
		}

		internal static object alaa()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216038, 20);
		}

		internal static object alab()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216058, 20);
		}

		internal static object alac()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216078, 20);
		}

		internal static object alad()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216098, 20);
		}

		internal static object alae()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216118, 20);
		}

		internal static object alaf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216138, 20);
		}

		internal static object alag()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216158, 20);
		}

		internal static object alah()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216178, 20);
		}

		internal static object alai()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216198, 20);
		}

		internal static object alaj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216218, 20);
		}

		internal static object alak()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216238, 20);
		}

		internal static object alal()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216258, 20);
		}

		internal static object alam()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216278, 20);
		}

		internal static object alan()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216298, 20);
		}

		internal static object alao()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216318, 20);
		}

		internal static object alap()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216338, 20);
		}

		internal static object alaq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216358, 20);
		}

		internal static object alar()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216378, 20);
		}

		internal static object alas()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216398, 20);
		}

		internal static object alat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216418, 20);
		}

		internal static object alau()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216438, 20);
		}

		internal static object alav()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216458, 20);
		}

		internal static object alaw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216478, 20);
		}

		internal static object alax()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216498, 20);
		}

		internal static object alay()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216518, 20);
		}

		internal static object alaz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216538, 20);
		}

		internal static object alba()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216558, 20);
		}

		internal static object albb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216578, 20);
		}

		internal static object albc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216598, 20);
		}

		internal static object albd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216618, 20);
		}

		internal static object albe()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216638, 20);
		}

		internal static object albf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216658, 20);
		}

		internal static object albg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216678, 20);
		}

		internal static object albh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216698, 20);
		}

		internal static object albi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216718, 20);
		}

		internal static object albj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216738, 20);
		}

		internal static object albk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216758, 20);
		}

		internal static object albl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216778, 20);
		}

		internal static object albm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216798, 20);
		}

		internal static object albn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216818, 20);
		}

		internal static object albo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216838, 20);
		}

		internal static object albp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216858, 20);
		}

		internal static object albq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216878, 20);
		}

		internal static object albr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216898, 20);
		}

		internal static object albs()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216918, 20);
		}

		internal static object albt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216938, 20);
		}

		internal static object albu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216958, 20);
		}

		internal static object albv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216978, 20);
		}

		internal static object albw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 216998, 20);
		}

		internal static object albx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217018, 20);
		}

		internal static object alby()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217038, 20);
		}

		internal static object albz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217058, 20);
		}

		internal static object alca()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217078, 20);
		}

		internal static object alcb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217098, 20);
		}

		internal static object alcc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217118, 20);
		}

		internal static object alcd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217138, 20);
		}

		internal static object alce()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217158, 20);
		}

		internal static object alcf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217178, 20);
		}

		internal static object alcg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217198, 20);
		}

		internal static object alch()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217218, 20);
		}

		internal static object alci()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217238, 20);
		}

		internal static object alcj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217258, 20);
		}

		internal static object alck()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217278, 20);
		}

		internal static object alcl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217298, 20);
		}

		internal static object alcm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217318, 20);
		}

		internal static object alcn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217338, 20);
		}

		internal static object alco()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217358, 20);
		}

		internal static object alcp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217378, 20);
		}

		internal static object alfp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217398, 20);
		}

		internal static object alfq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217418, 20);
		}

		internal static object algx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217438, 20);
		}

		internal static object algy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217458, 20);
		}

		internal static object algz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217478, 20);
		}

		internal static object alhp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217498, 20);
		}

		internal static object alhq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217518, 20);
		}

		internal static object alhr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217538, 20);
		}

		internal static object almh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217558, 20);
		}

		internal static object almi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217578, 20);
		}

		internal static object almj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217598, 20);
		}

		internal static object almx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217618, 20);
		}

		internal static object almy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217638, 20);
		}

		internal static object almz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217658, 20);
		}

		internal static object alna()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217678, 20);
		}

		internal static object alng()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217698, 20);
		}

		internal static object alnh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217718, 20);
		}

		internal static object alnr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217738, 20);
		}

		internal static object alns()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217758, 20);
		}

		internal static object alnu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217778, 20);
		}

		internal static object alnv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217798, 20);
		}

		internal static object alnw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217818, 20);
		}

		internal static object alnx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217838, 20);
		}

		internal static object alny()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217858, 20);
		}

		internal static object alnz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217878, 20);
		}

		internal static object aloa()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217898, 20);
		}

		internal static object alob()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217918, 20);
		}

		internal static object aloc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217938, 20);
		}

		internal static object alod()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217958, 20);
		}

		internal static object aloe()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217978, 20);
		}

		internal static object alof()
		{
			return textEncoding.GetString((byte[])EncryptedData, 217998, 20);
		}

		internal static object alog()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218018, 20);
		}

		internal static object aloh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218038, 20);
		}

		internal static object aloi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218058, 20);
		}

		internal static object aloj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218078, 20);
		}

		internal static object alok()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218098, 20);
		}

		internal static object alol()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218118, 20);
		}

		internal static object alom()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218138, 20);
		}

		internal static object alon()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218158, 20);
		}

		internal static object aloo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218178, 20);
		}

		internal static object alop()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218198, 20);
		}

		internal static object aloq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218218, 20);
		}

		internal static object alor()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218238, 20);
		}

		internal static object alos()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218258, 20);
		}

		internal static object alot()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218278, 20);
		}

		internal static object alou()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218298, 20);
		}

		internal static object alov()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218318, 20);
		}

		internal static object alow()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218338, 20);
		}

		internal static object alox()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218358, 20);
		}

		internal static object aloy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218378, 20);
		}

		internal static object aloz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218398, 20);
		}

		internal static object alpa()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218418, 20);
		}

		internal static object alpb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218438, 20);
		}

		internal static object alpc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218458, 20);
		}

		internal static object alpd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218478, 20);
		}

		internal static object alpe()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218498, 20);
		}

		internal static object alpf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218518, 20);
		}

		internal static object alpg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218538, 20);
		}

		internal static object alph()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218558, 20);
		}

		internal static object alpi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218578, 20);
		}

		internal static object alpj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218598, 20);
		}

		internal static object alpk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218618, 20);
		}

		internal static object alpl()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218638, 20);
		}

		internal static object alpm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218658, 20);
		}

		internal static object alpn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218678, 20);
		}

		internal static object alpo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218698, 20);
		}

		internal static object alpp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218718, 20);
		}

		internal static object alpq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218738, 20);
		}

		internal static object alpr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218758, 20);
		}

		internal static object alps()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218778, 20);
		}

		internal static object alpt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218798, 20);
		}

		internal static object alpu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218818, 20);
		}

		internal static object alpv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218838, 20);
		}

		internal static object alpw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218858, 20);
		}

		internal static object alpx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218878, 20);
		}

		internal static object alpy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218898, 20);
		}

		internal static object alpz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218918, 20);
		}

		internal static object alqa()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218938, 20);
		}

		internal static object alqb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218958, 20);
		}

		internal static object alqc()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218978, 20);
		}

		internal static object alqd()
		{
			return textEncoding.GetString((byte[])EncryptedData, 218998, 20);
		}

		internal static object alqe()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219018, 20);
		}

		internal static object alqf()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219038, 20);
		}

		internal static object alqg()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219058, 20);
		}

		internal static object alqh()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219078, 20);
		}

		internal static object alqi()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219098, 20);
		}

		internal static object alqj()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219118, 20);
		}

		internal static object alqk()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219138, 20);
		}

		internal static object alql()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219158, 20);
		}

		internal static object alqm()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219178, 20);
		}

		internal static object alqn()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219198, 20);
		}

		internal static object alqo()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219218, 20);
		}

		internal static object alqp()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219238, 20);
		}

		internal static object alqq()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219258, 20);
		}

		internal static object alqr()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219278, 20);
		}

		internal static object alqs()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219298, 20);
		}

		internal static object alqt()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219318, 20);
		}

		internal static object alqu()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219338, 20);
		}

		internal static object alqv()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219358, 20);
		}

		internal static object alqw()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219378, 20);
		}

		internal static object alqx()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219398, 20);
		}

		internal static object alqy()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219418, 20);
		}

		internal static object alqz()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219438, 20);
		}

		internal static object BluetoothDeviceSearch_NoKnownSupportedDevicesFound()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219458, 20);
		}

		internal static object BluetoothDeviceSearch_NoKnownSupportedDevicesFoundTryUnknown()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219478, 20);
		}

		internal static object CanDescriptionFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219498, 20);
		}

		internal static object ChannelGroupPrefix()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219518, 20);
		}

		internal static object ChannelGroupSuffix()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219538, 20);
		}

		internal static object Closing()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219558, 20);
		}

		internal static object ConnectedToDevice()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219578, 20);
		}

		internal static object ConnectedToSelectedDevice()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219598, 20);
		}

		internal static object ConnectingToSelectedDevice()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219618, 20);
		}

		internal static object ConnectionNotCreated()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219638, 20);
		}

		internal static object ConnectionStateFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219658, 20);
		}

		internal static object DecodeAddressFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219678, 20);
		}

		internal static object DecodeBatchTooLargeFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219698, 20);
		}

		internal static object DecodeCatalogName12()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219718, 20);
		}

		internal static object DecodeCatalogName15()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219738, 20);
		}

		internal static object DecodeCatalogName16()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219758, 20);
		}

		internal static object DecodeCatalogName17()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219778, 20);
		}

		internal static object DecodeCatalogName19()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219798, 20);
		}

		internal static object DecodeCatalogName2()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219818, 20);
		}

		internal static object DecodeCatalogName20()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219838, 20);
		}

		internal static object DecodeCatalogName24()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219858, 20);
		}

		internal static object DecodeCatalogName39()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219878, 20);
		}

		internal static object DecodeCatalogName49()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219898, 20);
		}

		internal static object DecodeCatalogName51()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219918, 20);
		}

		internal static object DecodeCatalogName52()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219938, 20);
		}

		internal static object DecodeCatalogName53()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219958, 20);
		}

		internal static object DecodeCatalogName54()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219978, 20);
		}

		internal static object DecodeCatalogName55()
		{
			return textEncoding.GetString((byte[])EncryptedData, 219998, 20);
		}

		internal static object DecodeCatalogName56()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220018, 20);
		}

		internal static object DecodeCatalogName57()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220038, 20);
		}

		internal static object DecodeCatalogName58()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220058, 20);
		}

		internal static object DecodeCatalogName59()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220078, 20);
		}

		internal static object DecodeCatalogName60()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220098, 20);
		}

		internal static object DecodeCatalogName61()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220118, 20);
		}

		internal static object DecodeCatalogName62()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220138, 20);
		}

		internal static object DecodeCatalogName63()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220158, 20);
		}

		internal static object DecodeCatalogName64()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220178, 20);
		}

		internal static object DecodeCatalogName65()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220198, 20);
		}

		internal static object DecodeCatalogName66()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220218, 20);
		}

		internal static object DecodeCatalogName67()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220238, 20);
		}

		internal static object DecodeCatalogName68()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220258, 20);
		}

		internal static object DecodeCatalogName69()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220278, 20);
		}

		internal static object DecodeCatalogName70()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220298, 20);
		}

		internal static object DecodeCatalogName71()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220318, 20);
		}

		internal static object DecodeCatalogName72()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220338, 20);
		}

		internal static object DecodeCatalogName73()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220358, 20);
		}

		internal static object DecodeCatalogName74()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220378, 20);
		}

		internal static object DecodeCatalogName75()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220398, 20);
		}

		internal static object DecodeCatalogName76()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220418, 20);
		}

		internal static object DecodeCatalogName77()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220438, 20);
		}

		internal static object DecodeCatalogName78()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220458, 20);
		}

		internal static object DecodeChannelDefault()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220478, 20);
		}

		internal static object DecodeCodeKeyFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220498, 20);
		}

		internal static object DecodeEntryFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220518, 20);
		}

		internal static object DecodeExtendedPrefixA()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220538, 20);
		}

		internal static object DecodeExtendedPrefixB()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220558, 20);
		}

		internal static object DecodeFirstLookupKey()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220578, 20);
		}

		internal static object DecodeFromNoSource()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220598, 20);
		}

		internal static object DecodeFromSqliteDb()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220618, 20);
		}

		internal static object DecodeInvalidDelayPrefix()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220638, 20);
		}

		internal static object DecodeInvalidDelaySuffix()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220658, 20);
		}

		internal static object DecodeKeySeparator()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220678, 20);
		}

		internal static object DecodeMappingFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220698, 20);
		}

		internal static object DecodeNoDataLabel()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220718, 20);
		}

		internal static object DecodeNotConnectedLabel()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220738, 20);
		}

		internal static object DecodeNumberFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220758, 20);
		}

		internal static object DecodeObdErrorMessage()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220778, 20);
		}

		internal static object DecodePairFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220798, 20);
		}

		internal static object DecodePollingMessage()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220818, 20);
		}

		internal static object DecodeRecordName0()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220838, 20);
		}

		internal static object DecodeRecordName3()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220858, 20);
		}

		internal static object DecodeRecordName32()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220878, 20);
		}

		internal static object DecodeRecordName48()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220898, 20);
		}

		internal static object DecodeRecordName50()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220918, 20);
		}

		internal static object DecodeRecordName51()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220938, 20);
		}

		internal static object DecodeRecordName52()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220958, 20);
		}

		internal static object DecodeRecordName7()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220978, 20);
		}

		internal static object DecodeRecordPairFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 220998, 20);
		}

		internal static object DecodeResponseMessage()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221018, 20);
		}

		internal static object DecodeScopeCommand()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221038, 20);
		}

		internal static object DecodeScopeMarker()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221058, 20);
		}

		internal static object DecodeSecondLookupKey()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221078, 20);
		}

		internal static object DecodeSessionParameterName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221098, 20);
		}

		internal static object DecodeSourceParameterName()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221118, 20);
		}

		internal static object DecodeUnsupportedProtocolMessage()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221138, 20);
		}

		internal static object DeviceDescriptorMissing()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221158, 20);
		}

		internal static object DiscoveringServices()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221178, 20);
		}

		internal static object ExtendedIdLabel()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221198, 20);
		}

		internal static object FastInitPrefix()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221218, 20);
		}

		internal static object FirstTimeConnectDeviceRequiredNotRequested()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221238, 20);
		}

		internal static object FoundPossibleBluetoothDevice()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221258, 20);
		}

		internal static object FrameSuffix()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221278, 20);
		}

		internal static object GetDeviceDescriptorText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221298, 20);
		}

		internal static object GetFooterText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221318, 20);
		}

		internal static object GetPrimaryText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221338, 20);
		}

		internal static object GetSecondaryText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221358, 20);
		}

		internal static object GetString001()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221378, 20);
		}

		internal static object GetString002()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221398, 20);
		}

		internal static object GetString003()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221418, 20);
		}

		internal static object GetString004()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221438, 20);
		}

		internal static object GetString005()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221458, 20);
		}

		internal static object GetString006()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221478, 20);
		}

		internal static object GetString007()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221498, 20);
		}

		internal static object GetString008()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221518, 20);
		}

		internal static object GetString009()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221538, 20);
		}

		internal static object GetString010()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221558, 20);
		}

		internal static object GetString011()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221578, 20);
		}

		internal static object GetString012()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221598, 20);
		}

		internal static object GetString013()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221618, 20);
		}

		internal static object GetString014()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221638, 20);
		}

		internal static object GetString015()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221658, 20);
		}

		internal static object GetTertiaryText()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221678, 20);
		}

		internal static object Iso9141Prefix()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221698, 20);
		}

		internal static object OpenedMessage()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221718, 20);
		}

		internal static object ScanCheckingFormat()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221738, 20);
		}

		internal static object ScanDefaultLabel()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221758, 20);
		}

		internal static object SearchingForDevices()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221778, 20);
		}

		internal static object SelectedDeviceConnectionTimedOut()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221798, 20);
		}

		internal static object SelectedDeviceNotFound()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221818, 20);
		}

		internal static object SelectedDeviceServicesDoNotMatch()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221838, 20);
		}

		internal static object SlowInitPrefix()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221858, 20);
		}

		internal static object StandardIdLabel()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221878, 20);
		}

		internal static object TryingDevice()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221898, 20);
		}

		internal static object WithId()
		{
			return textEncoding.GetString((byte[])EncryptedData, 221918, 20);
		}
	}
}
