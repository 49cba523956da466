using System.Drawing;

namespace Ixtario.Controls
{
	/// <summary>
	/// Тип карты; 0 is "not set"
	/// </summary>
	public enum TypeMap
	{
		GoogleMap = 1,
		GoogleSat = 2,
		YandexMap = 3,
		YandexSat = 4,
		YandexPeoplsMap = 5,
		MailSat = 6,
		Navitel = 7,
		OpenStreetMap = 8,
		OpenStreetMapnik = 9,
		DGis = 10
	}

	/// <summary>
	/// Слой карты; 0 is "URL not recognised". A layer's value divided by 2 is the value of the
	/// map type it belongs to (hybrids belong to the satellite types).
	/// </summary>
	public enum TypeLayer
	{
		GoogleMap = 2,
		GoogleSat = 4,
		GoogleHibrid = 5,
		YandexMap = 6,
		YandexSat = 8,
		YandexHibrid = 9,
		YandexPeoplsMap = 10,
		Navitel = 14,
		OpenStreetMap = 16,
		OpenStreetMapnik = 18,
		DGis = 20,
		Traffic = 22
	}

	/// <summary>
	/// Слой карты: тип, шаблон адреса тайла и версия
	/// </summary>
	public class MapLayer
	{
		private TypeLayer type;
		private string tmpUrl;
		private string param1;

		public MapLayer(TypeLayer type, string tmpUrl, string param1, string param2)
		{
			this.type = type;
			this.tmpUrl = tmpUrl;
			this.param1 = param1;
		}

		public TypeLayer Type
		{
			get { return type; }
		}

		public string TmpURL
		{
			get { return tmpUrl; }
		}

		public string Param1
		{
			get { return param1; }
		}
	}

	/// <summary>
	/// Географическая точка
	/// </summary>
	public class LatLong
	{
		public double Latitude;
		public double Longitude;

		public LatLong(double lat, double lon)
		{
			Latitude = lat;
			Longitude = lon;
		}

		/// <summary>
		/// X - долгота, Y - широта
		/// </summary>
		public LatLong(PointF p) : this(p.Y, p.X)
		{
		}

		/// <summary>
		/// X - долгота, Y - широта
		/// </summary>
		public PointF Pf
		{
			get { return new PointF((float)Longitude, (float)Latitude); }
		}
	}
}
