// A plain stand-in for the Unity engine, not Unity: its vectors, rotations (Euler angles in Unity's Z, X, Y order), colours and helpers.
using System;
namespace UnityEngine {
/// <summary>
/// As a record struct, Vector3 compares exactly, component by component. Unity's Vector3 == treats
/// vectors within a tiny distance as equal.
/// </summary>
public record struct Vector3(float x, float y, float z) {
	public static Vector3 zero => new Vector3(0, 0, 0);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
	public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}
public record struct Quaternion(float x, float y, float z, float w) {
	public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
		a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
		a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	public static Vector3 operator *(Quaternion q, Vector3 v) {
		Quaternion p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
		return new Vector3(p.x, p.y, p.z);
	}
	static Quaternion Turn(float degrees, float x, float y, float z) {
		float half = degrees * MathF.PI / 360, s = MathF.Sin(half);
		return new Quaternion(x * s, y * s, z * s, MathF.Cos(half));
	}
	public static Quaternion Euler(Vector3 euler) => Turn(euler.y, 0, 1, 0) * Turn(euler.x, 1, 0, 0) * Turn(euler.z, 0, 0, 1);
	public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
		t = Math.Clamp(t, 0, 1);
		float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		if (dot < 0) { dot = -dot; b = new Quaternion(-b.x, -b.y, -b.z, -b.w); }
		float ka = 1 - t, kb = t;
		if (dot < 0.9995f) { float angle = MathF.Acos(dot), s = MathF.Sin(angle); ka = MathF.Sin((1 - t) * angle) / s; kb = MathF.Sin(t * angle) / s; }
		Quaternion q = new Quaternion(ka * a.x + kb * b.x, ka * a.y + kb * b.y, ka * a.z + kb * b.z, ka * a.w + kb * b.w);
		float n = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
		return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
	}
	public Vector3 eulerAngles => new Vector3(
		Degrees(MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1))),
		Degrees(MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
		Degrees(MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
	static float Degrees(float radians) { float d = radians * 180 / MathF.PI; return d < 0 ? d + 360 : d; }
}
public record struct Color(float r, float g, float b, float a) {
	public static Color blue => new Color(0, 0, 1, 1);
	public static Color black => new Color(0, 0, 0, 1);
}
public static class Mathf { public static float Abs(float f) => Math.Abs(f); }
public static class Random {
	static readonly System.Random random = new System.Random();
	public static int Range(int min, int max) => random.Next(min, max);
}
/// <summary>
/// Every frame lasts exactly 0.02 s here, so 50 frames make a second. In Unity, deltaTime is the
/// measured length of the last frame.
/// </summary>
public static class Time { public static float deltaTime => 0.02f; }
}
