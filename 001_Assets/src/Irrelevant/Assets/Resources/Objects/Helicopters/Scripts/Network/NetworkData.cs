using UnityEngine;

namespace Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.Network
{
	/// <summary>
	/// Объект, содержащий сетевую информацию вертолёта.
	/// 
	/// Содержит в себе минимально необходимый набор регистров для интерполирования/визуализации процесса выстрелов и
	/// точеной позиции вертолёта.
	/// </summary>
	public class NetworkData
	{
		/// <summary>
		/// Вращение туловища вертолёта.
		/// 
		/// Требуется для правильного моделирования прицельного устройства и его положения.
		/// </summary>
		public Quaternion BodyRotation;

		/// <summary>
		/// Точка прицеливания
		/// </summary>
		public Vector3 CrossHairPoint;

		/// <summary>
		/// Состояние выстрела из пулемёта
		/// </summary>
		public bool IsFireBullet;

		/// <summary>
		/// Состояние выстрела из ракет
		/// </summary>
		public bool IsFireRocket;

		/// <summary>
		/// Позиция вертолёта в пространстве
		/// </summary>
		public Vector3 Position;

		/// <summary>
		/// Вращение вертолёта в пространстве
		/// </summary>
		public Quaternion Rotation;

		/// <summary>
		/// Временная отметка данных
		/// </summary>
		public double Timestamp;

		/// <summary>
		/// Порядковый номер юзера
		/// </summary>
		public short UserOrder;

		/// <summary>
		/// Видимость юзера
		/// </summary>
		public bool Visible;

		/// <summary>
		/// Конструктор по умолчанию необходим для инстанциации, при помощи сетевой библиотеки
		/// </summary>
		public NetworkData() { }

		/// <summary>
		/// Конструктор копирования объекта
		/// </summary>
		/// <param name="networkData">Объект источник</param>
		public NetworkData(NetworkData networkData)
		{
			// Field-by-field copy; Quaternion and Vector3 are structs, so the copy shares no state
			// with the source. A new field must be added here too or copies will hold its default.
			BodyRotation = networkData.BodyRotation;
			CrossHairPoint = networkData.CrossHairPoint;
			IsFireBullet = networkData.IsFireBullet;
			IsFireRocket = networkData.IsFireRocket;
			Position = networkData.Position;
			Rotation = networkData.Rotation;
			UserOrder = networkData.UserOrder;
			Timestamp = networkData.Timestamp;
			Visible = networkData.Visible;
		}
	}
}
