namespace OpeSetup
{
	/// <summary>
	/// ｽｲｯﾁ接続ﾎﾟｰﾄ(ﾚｼﾞｽﾄﾘ "Port" の値。ﾂｰﾙﾒﾆｭｰの並び順)
	/// </summary>
	public enum _PortType {
		PORT_USB  ,
		PORT_COM1 ,
		PORT_COM2 ,
		PORT_COM3 ,
		PORT_COM4 ,
		PORT_COM5 ,
		PORT_COM6 ,
		PORT_COM7 ,
		PORT_COM8 ,
		MAX_VALUE ,
	}
}
