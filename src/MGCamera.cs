/*
 * Moves a 2D camera's transform toward a target point each frame, with eased following, optional
 * subject tracking and a decaying vertical shake. Callers set the target through setTargetLoc, the
 * eased setters or a tracked subject. Update then eases hidden base coordinates toward that target
 * and writes the truncated result, plus offsets and shake, to the transform. The x and y setters
 * jump at once by writing the base, shown and target values together. init must run first, since
 * it sets the 0.15 ease rate, zoom 1 and the 1024 by 768 extents that checkObjectFocus uses.
 */
using UnityEngine;

public class MGCamera : MonoBehaviour
{

    private Camera _attachedCamera;

    /// <summary>
    /// _x, _y and _z are the shown position written to the transform; the _base fields below hold
    /// the unrounded eased values they come from.
    /// </summary>
    private float _x;
    private float _y;
    private float _z;
    public float lastX;
    public float lastY;
    public float lastZ;
    public float ty;

    public float tz;

    private float _baseX;
    private float _baseY;
    private float _baseZ;
    public float trackDiffX;
    public float trackDiffY;
    public float trackOffsetX;
    public float trackOffsetY;
    public float constrainXMin;
    public float constrainXMax;
    public float constrainYMin;
    public float constrainYMax;
    private float isoAngle;
    private float inverseOffsetX;
    private float inverseOffsetY;
    private float camShake;
    private float camShakeSin;
    private float camShakeAmp;
    private float zoom;
    private float trackSpeed;

    private int shakeTimer;

    public float scalex;
    public float tx;

    private float w;
    private float h;
    private float whalf;
    private float hhalf;
    private float whalfz;
    private float hhalfz;
    private bool trackSubject;
    private MGBaseObject cameraSubject;

    /// <summary>
    /// whalfz and hhalfz start equal to the unzoomed half extents, 512 and 384, until Update
    /// divides them by zoom.
    /// </summary>
    public void init()
    {
        _x = 0;
        _y = 0;
        _z = 0;
        lastX = 0;
        lastY = 0;
        lastZ = 0;
        _baseX = 0;
        _baseY = 0;
        _baseZ = 0;
        camShake = 0;
        camShakeAmp = 0;
        constrainXMin = -10000;
        constrainXMax = 10000;
        constrainYMin = -20000;
        constrainYMax = 20000;

        tx = 0;
        ty = 0;
        trackSpeed = .15f;
        zoom = 1;
        inverseOffsetX = 0;
        inverseOffsetY = 0;
        shakeTimer = 0;
        w = 1024;
        h = 768;
        whalf = w / 2;
        hhalf = h / 2;
        whalfz = whalf;
        hhalfz = hhalf;
        trackSubject = false;
    }

    public void setPositionConstraint(float cminX, float cmaxX, float cminY, float cmaxY)
    {
        constrainXMin = cminX;
        constrainXMax = cmaxX;
        constrainYMin = cminY;
        constrainYMax = cmaxY;
    }

    /// <summary>
    /// Goes through the property setters, so x and y jump with no easing toward the old target.
    /// </summary>
    public void setPosition(Vector3 inPosition)
    {
        Debug.Log("inPosition: " + inPosition);
        x = inPosition.x;
        y = inPosition.y;
        z = inPosition.z;

        Debug.Log("SP>>> _x: " + _x + " _y: " + _y + " _z: " + _z);
        Debug.Log("SP>>> x: " + x + " y: " + y + " z: " + z);
    }

    public void setTargetLoc(float inX, float inY)
    {
        tx = inX;
        ty = inY;
    }

    /// <summary>
    /// Moves tx a fraction of the way to inX: from tx 0 toward 100 with ease 0.2 gives 20, then 36
    /// on a second call.
    /// </summary>
    public void setTargetXWithEase(float inX, float inEase)
    {
        tx = tx + ((inX - tx) * inEase);
    }

    public void setTargetYWithEase(float inY, float inEase)
    {
        ty = ty + ((inY - ty) * inEase);
    }

    /// <summary>
    /// Tests the object against a rectangle centred on the camera, using the zoomed half extents
    /// from the last Update. At zoom 1 with y 0, a borderTop of 400 exceeds 384 and returns false.
    /// A render-disabled object is never in focus.
    /// </summary>
    public bool checkObjectFocus(MGBaseObject inObj)
    {
        if (inObj.borderTop - y > hhalfz) { return false; }
        if (inObj.borderBottom - y < -hhalfz) { return false; }
        if (inObj.borderLeft - x > whalfz) { return false; }
        if (inObj.borderRight - x < -whalfz) { return false; }
        if (!inObj.renderEnabled) { return false; }

        return true;
    }

    /// <summary>
    /// Needs a subject to be set. Assigning through x and y also resets the base and last values,
    /// so the camera lands on the subject without easing. Unlike Update, the subject position here
    /// is not multiplied by zoom.
    /// </summary>
    public void snapToSubject()
    {
        tx = cameraSubject.x + trackOffsetX;
        ty = cameraSubject.y + trackOffsetY;
        x = tx;
        y = ty;
    }

    public void setCameraSubject(MGBaseObject inSubject)
    {
        cameraSubject = inSubject;
        // A null subject is stored but does not switch tracking on.
        if (cameraSubject)
        {
            trackSubject = true;
        }
    }

    public void clearCameraSubject()
    {
        trackSubject = false;
        cameraSubject = null;
    }

    public MGBaseObject getCameraSubject()
    {
        return cameraSubject;
    }

    public void shake(float amplitude)
    {
        // Each call restarts the timer and replaces the amplitude rather than adding to it; a
        // shake that had ended rolls a new phase first.
        if (shakeTimer < 0)
        {
            camShake = UnityEngine.Random.value;
            camShakeSin = UnityEngine.Random.value;
        }
        shakeTimer = 10;

        camShakeAmp = amplitude;
    }

    /// <summary>
    /// Runs once per frame. The amplitude decays by 0.92 every frame whatever shakeTimer holds, so
    /// a shake of 10 falls to about 4.3 after ten frames.
    /// </summary>
    void Update()
    {
        whalfz = whalf / zoom;
        hhalfz = hhalf / zoom;
        camShakeAmp *= .92f;



        if (shakeTimer >= 0)
        {
            shakeTimer--;
        }

        // The phase advances 0.6 radians a frame, so the shake swings up and down roughly every
        // ten frames.
        camShakeSin += .6f;
        camShake = Mathf.Sin(camShakeSin) * camShakeAmp;

        if (trackSubject)
        {
            // While tracking, the subject overrides any manually set target every frame; the
            // subject position is scaled by zoom before the offset is added.
            tx = (cameraSubject.x * zoom) + trackOffsetX;
            ty = (cameraSubject.y * zoom) + trackOffsetY;

            // Each check moves trackDiff 0.7 toward the gap between target and eased base. Both
            // checks run, so a step that overshoots is undone in the same frame.
            if (tx - _baseX > trackDiffX)
            {
                trackDiffX += .7f;
            }

            if (tx - _baseX < trackDiffX)
            {
                trackDiffX -= .7f;
            }

            if (ty - _baseY > trackDiffY)
            {
                trackDiffY += .7f;
            }

            if (ty - _baseY < trackDiffY)
            {
                trackDiffY -= .7f;
            }
        }

        // Each frame closes 15% of the remaining gap at the init rate: from 0 toward 100, the base
        // goes 15, 27.75, 38.59.
        _baseX += ((tx - _baseX) * trackSpeed);
        _baseY += ((ty - _baseY) * trackSpeed);
        _baseZ += ((tz - _baseZ) * trackSpeed);

        lastX = x;
        lastY = y;

        // The int cast truncates toward zero, so 27.75 shows as 27; the shake is added before
        // truncation and only on y.
        _x = (int)_baseX + inverseOffsetX;
        _y = (int)(_baseY + camShake) + inverseOffsetY;

        this.transform.position = new Vector3(_x, _y, _z);
    }

    /// <summary>
    /// Setting x writes the base, shown, target and last values together, so the next Update starts
    /// with no gap to ease across.
    /// </summary>
    public float x
    {
        get
        {
            return _x;
        }
        set
        {
            Debug.Log("x set to: " + value);
            _baseX = value;
            _x = value;
            tx = value;
            lastX = value;

        }
    }

    public float y
    {
        get
        {
            return _y;
        }
        set
        {
            _baseY = value;
            _y = value;
            ty = value;
            lastY = value;

        }
    }

    public float z
    {
        get
        {
            return _z;
        }
        // Unlike x and y, the z setter leaves tz alone.
        set
        {
            _baseZ = value;
            _z = value;
        }
    }
}
