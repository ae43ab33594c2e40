/*
 * Static helpers for game math: coin-flip and centered random values, angle constants in radians,
 * 2D and XZ/XY vector conversions, distances and a cubic Bezier point. Angles are radians measured
 * from +x toward +y (or +z for the XZ versions), as Mathf.Atan2 returns them.
 */
using UnityEngine;


public class MathLib
{

	public static bool maybe
	{
		get
		{
			return (Random.value > 0.5f);
		}
	}

	public static float rsplit
	{
		get
		{
			// Random.value lies in [0,1], so this lies in [-0.5,0.5].
			return (Random.value - 0.5f);
		}
	}



/// <summary>
/// Radians for the angle in each name; R22 and R11 are π/8 and π/16, that is 22.5° and 11.25°.
/// </summary>
public static float R360 = 6.2831855f;
public static float R315 = 5.4977875f;
public static float R270 = 4.712389f;
public static float R225 = 3.926991f;
public static float R180 = 3.1415927f;
public static float R135 = 2.3561945f;
public static float R90 = 1.5707964f;
public static float R45 = 0.7853982f;
public static float R22 = 0.3926991f;
public static float R11 = 0.19634955f;

public static float sqr2 = 1.414214f;

	public static float modFloat(float inFloat, int inMod)
	{

		// Works in thousandths and drops digits past the third: modFloat(7.25, 3) is 7250 % 3000 =
		// 1250, giving 1.25. The sign follows inFloat, so modFloat(-1.5, 1) is -0.5. inMod 0
		// throws DivideByZeroException, and inFloat*1000 must fit in an int.
		return ((int)((inFloat) * 1000) % (int)(inMod * 1000f)) / 1000.0f;

	}

	public static int randomIntFromArray(int[] inArray)
	{

		// Returns an index, not an element: for length 4, r stays below 3.9999, giving 0 to 3. An
		// empty array gives -1 unless Random.value is exactly 0.
		float r = Random.value * ((float)inArray.Length - 0.0001f);

		return (int)Mathf.Floor(r);

	}

	public static float vectorMag(float x, float y)
	{

		return Mathf.Sqrt((x * x) + (y * y));

	}

	public static float dotprodVec(Vector2 a, Vector2 b)
	{
		return (a.x * b.x) + (a.y * b.y);
	}

    public static float dotprodXZVec3(Vector3 a, Vector3 b)
    {
        return (a.x * b.x) + (a.z * b.z);
    }

	public static bool circleWithinCircle(float c1x, float c1y, float c1r, float c2x, float c2y, float c2r)
	{
		float dx = (c1x-c2x);
		float dy = (c1y-c2y);
		float radiusSum = (c1r+c2r);
		// True only when the circles overlap; touching circles, whose distance equals the radius
		// sum, give false.
		return (dx*dx)+(dy*dy) < (radiusSum*radiusSum);
	}

	public static float dotprod(float ax, float ay, float bx, float by)
	{
		return (ax * bx) + (ay * by);
	}

	public static float getXZVec3DiffRadians(Vector3 source, Vector3 target)
	{
		return Mathf.Atan2(target.z - source.z, target.x - source.x);
	}
    public static float getXYVec3DiffRadians(Vector3 source, Vector3 target)
    {
        return Mathf.Atan2(target.y - source.y, target.x - source.x);
    }

	public static float getRadians(float inSourceX, float inSourceY, float inTargetX, float inTargetY)
	{
		return Mathf.Atan2(inTargetY - inSourceY, inTargetX - inSourceX);
	}

	public static Vector2 radiansToVector(float inRadians, float inVelocity)
	{
		float _x = inVelocity * Mathf.Cos(inRadians);
		float _y = inVelocity * Mathf.Sin(inRadians);
		return new Vector2(_x, _y);
	}

	public static Vector3 radiansToXZVector3(float inRadians, float inLength)
	{
		// Inverse of getXZVec3DiffRadians: cos goes into x, sin into z, and y stays 0.
		return new Vector3(inLength*Mathf.Cos(inRadians), 0, inLength*Mathf.Sin(inRadians));
	}

    public static Vector3 radiansToXYVector3(float inRadians, float inLength)
    {
        return new Vector3(inLength * Mathf.Cos(inRadians), inLength * Mathf.Sin(inRadians), 0);
    }

	public static float getShortestAngleDiff(float a1, float a2)
	{
		// Wraps the difference into [-π, π]: a1 0.1 and a2 2π-0.1 give 0.2, not -6.08.
		return Mathf.Atan2(Mathf.Sin(a1 - a2), Mathf.Cos(a1 - a2));
	}

	public static Vector3 CalculateBezierPoint(float t, Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
	{
		// Cubic Bernstein form: t 0 returns p0 and t 1 returns p3, while p1 and p2 only pull the
		// curve between them.
		float u = 1 - t;
		float tt = t * t;
		float uu = u * u;
		float uuu = uu * u;
		float ttt = tt * t;

		Vector3 p = uuu * p0;
		p += 3 * uu * t * p1;
		p += 3 * u * tt * p2;
		p += ttt * p3;

		return p;

	}

	public static float getDistance(float inSourceX, float inSourceY, float inTargetX, float inTargetY)
	{
		return Mathf.Sqrt(Mathf.Abs(inSourceX-inTargetX)*Mathf.Abs(inSourceX-inTargetX) + Mathf.Abs(inSourceY-inTargetY)*Mathf.Abs(inSourceY-inTargetY));
	}
	public static float sqrDist(float inSourceX, float inSourceY, float inTargetX, float inTargetY)
	{
		return Mathf.Abs(inSourceX-inTargetX)*Mathf.Abs(inSourceX-inTargetX) + Mathf.Abs(inSourceY-inTargetY)*Mathf.Abs(inSourceY-inTargetY);
	}

	public static float degreesToRadians(float inDegrees)
	{
		return(inDegrees*Mathf.Deg2Rad);

	}
	public static float radiansToDegrees(float inRadians)
	{
		return inRadians * Mathf.Rad2Deg;

	}

	public static float getMagnitude(int inX, int inY)
	{
		// Squares are taken in int, so each component's magnitude must stay below 46341.
		return Mathf.Sqrt((float) ( ( Mathf.Abs(inX) * Mathf.Abs(inX) ) + ( Mathf.Abs(inY) * Mathf.Abs(inY) ) ));
	}

	public static float vectorRadians(float x, float y)
	{
		return Mathf.Atan2(y, x);
	}

}
