/*
 * Read-write state an actor carries from spawn to render. It covers which model and prefab pool it
 * comes from, whether it is instantiated, its spawn pose and rotation info, and its movement along
 * a spline. It also holds its shadow and effect objects, its alpha mode and its speed. Every
 * member has both a getter and a setter.
 */
using System.Collections.Generic;
using UnityEngine;
using com.bribevex.Common;
using com.bribevex.SDK.Curvy;

namespace com.bribevex.SDK
{
	public interface IActor
	{
		int ModelId { get; set; }
		TableTemplateModel ModelTemplate { get; set; }
		
		string PrefabResourcePath {get;set;}
		// 预制池
		PrefabPool PrefabPool { get; set; }
		// 是否实例化
		bool IsInstantiated { get; set; }
		// 变换
		Transform Transform { get; set; }

		// 出生-坐标
		Vector3 BornPosition { get; set; }
		// 出生-旋转
		Quaternion BornRotation { get; set; }
		// 出生-缩放
		Vector3 BornScale { get; set; }

		// 变换-旋转数据
		RotateInfo TransformRotateInfo { get; set; }

		// 模型管理器
		ModelHelper ModelHelper { get; set; }

		// 样条路径行走者
		SplineWalker SplineWalker { get; set; }
		
		// 底盘影子预制
		RInstancePrefabLoader BaseShadowLoader { get; set; }
		// 底盘影子渲染器
		MeshRenderer  BaseShadowRenderer { get; set; }
		// 炮塔影子预制
		RInstancePrefabLoader TurretShadowLoader { get; set; }
		// 炮塔影子渲染器
		MeshRenderer TurretShadowRenderer { get; set; }

		// 顺序特效
		List<GameObject> Effects { get; set; }
		// 分段特效
		Dictionary<int, EffectSegment> EffectsWithId { get; set; }

		//Filter_Fusion
		ModelAlphaRender.AlphaType AlphaType { get; set; }

		float Speed { get; set; }
	}
}
