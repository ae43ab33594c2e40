/*
 * Builds and drives a vertical list of selectable option rows. Rows are created through
 * addToSelectionList, which registers each one in an ordered list and a name-keyed dictionary. The
 * list is used for index navigation and layout, and the dictionary for lookups. Each row is laid
 * out downward from yAnchor and its handler is hooked into the owning screen. secondaryInit
 * restores the saved highlight index and creates the pointer sprite; the restore only applies if
 * rows already exist. moveThroughStack turns vertical input into a wrapping highlight move and
 * horizontal input into a value cycle, and Update eases the pointer beside the highlighted row.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIO_SelectorStack : MGUIObject
{
    /// <summary>
    /// Rows in display order; _currentListIndex and the saved selection index are positions in this
    /// list.
    /// </summary>
    private List<UIO_SelectorStackItem> _listItems = new List<UIO_SelectorStackItem>();
    /// <summary>
    /// Keyed by itemID; only the first row added under a given ID is stored here, so later
    /// duplicates exist only in _listItems.
    /// </summary>
    private Dictionary<string, UIO_SelectorStackItem> _itemDictionary = new Dictionary<string, UIO_SelectorStackItem>();
    private MGBaseObject _menuPointer;
    /// <summary>
    /// Save key for the highlighted row index in the primary user's data; secondaryInit skips the
    /// restore while it is empty, but moveThroughStack still writes under it.
    /// </summary>
    public string selectionID = string.Empty;
    /// <summary>
    /// Default line height, used when addToSelectionList receives a negative lineHeight.
    /// </summary>
    public float lineHeight = 130f;
    /// <summary>
    /// Row text size, used when addToSelectionList receives a label size that is not positive.
    /// </summary>
    public float fontSizeOverride = 40f;
    /// <summary>
    /// Default gap, used when addToSelectionList receives a negative gap.
    /// </summary>
    public float gap = 10f;
    /// <summary>
    /// Copied into each row's parentID, so rows save their index under dataPrefix + "_" + itemID,
    /// e.g. "SETTINGS_" followed by the row ID.
    /// </summary>
    public string dataPrefix = "SETTINGS";
    private UIO_SelectorStackItem _selectedItem;
    /// <summary>
    /// Index into _listItems of the row that navigation treats as highlighted.
    /// </summary>
    private int _currentListIndex;
    private float _dpadUprepeatDelay;
    private float _dpadDownrepeatDelay;
    private float _dpadLeftrepeatDelay;
    private float _dpadRightrepeatDelay;
    /// <summary>
    /// Pointer bounce offset, kept at or below 0; Update adds _pointerGravX to it each frame and
    /// resets both once the offset rises past 0.
    /// </summary>
    private float _pointerBounceX;
    private float _pointerGravX;
    /// <summary>
    /// Y of the first row; reshuffleListYStack stacks every later row below it.
    /// </summary>
    public float yAnchor;
    public TMPro.TMP_FontAsset fontOverride;
    /// <summary>
    /// Assigned in addToSelectionList only when the owning screen is of this type; rows reach the
    /// screen's selection through this field.
    /// </summary>
    public UI_Screen_DeathSquared_Base dsScreen;


    public override void init()
    {
        base.init();
    }

    public override void secondaryInit()
    {
        base.secondaryInit();
        if (selectionID.Length > 0)
        {
            // -1 means nothing was saved. A stored index is used only if it names an existing row:
            // a stored 3 with 2 rows is ignored and the current index is kept.
            int storedIndex = UserDataManager.PrimaryUser.GetInt(selectionID, -1);
            if (storedIndex > -1 && _listItems.Count > storedIndex)
            {
                _currentListIndex = storedIndex;
                _selectedItem = _listItems[_currentListIndex];
            }
        }
        // The pointer is parented to the stack so it moves with it; the first row's half width
        // plus 20 sets its x offset for whichever row is current.
        _menuPointer = _parentContainer.createSprite("gPointer");
        _menuPointer.transform.parent = base.transform;
        if (_listItems.Count > 0)
        {
            _menuPointer.x = _listItems[_currentListIndex].x - _listItems[0].w2 - 20f;
            _menuPointer.y = _listItems[_currentListIndex].y;
        }
        else
        {
            _menuPointer.gameObject.SetActive(false);
        }
        _menuPointer.gameObject.SetActive(false);
        // Clears the highlight flag and visuals on every row, so no row starts highlighted even
        // when _selectedItem points at the restored row.
        deselectAll();
    }

    /// <summary>
    /// Returns null for an unknown name and logs it unless ignoreWarning is set.
    /// </summary>
    public UIO_SelectorStackItem getItemByName(string inName, bool ignoreWarning = false)
    {
        if (_itemDictionary.ContainsKey(inName))
        {
            return _itemDictionary[inName];
        }
        if (!ignoreWarning)
        {
            Debug.Log("### No item named: " + inName);
        }
        return null;
    }

    /// <summary>
    /// Reads each row's own selected flag, which can differ from _selectedItem, since that field
    /// follows the navigation index; returns the first flagged row or null.
    /// </summary>
    public UIO_SelectorStackItem GetCurrentSelectedItem()
    {
        foreach (UIO_SelectorStackItem listItem in _listItems)
        {
            if (listItem.selected)
            {
                return listItem;
            }
        }
        return null;
    }

    /// <summary>
    /// Resets scale, then places each row at the previous row's y minus that row's height, line
    /// height and gap; e.g. yAnchor 0 and rows of height 50 with line height 130 and gap 10 land at
    /// 0, -190 and -380.
    /// </summary>
    public void reshuffleListYStack()
    {
        base.transform.localScale = Vector3.one;
        float rowY = yAnchor;
        foreach (UIO_SelectorStackItem listItem in _listItems)
        {
            listItem.y = rowY;
            rowY -= listItem.h + listItem.lineHeight + listItem.gap;
        }
    }

    /// <summary>
    /// Creates and configures a row, registers it, builds its visuals and reflows the whole stack.
    /// It returns null only when both the labels and the ID are empty; an ID with no labels still
    /// yields a row.
    /// </summary>
    public UIO_SelectorStackItem addToSelectionList(string itemID, string dataID, string[] inLabelArray, UIO_SelectorStackItem.StackItemType itemType = UIO_SelectorStackItem.StackItemType.Slider, System.Action<MGUIInteraction> inCallback = null, float inLabelSize = 0f, float lineHeight = -1f, float gap = -1f, int defaultIndex = 0, bool isSettingsOption = false)
    {
        base.transform.localScale = Vector3.one;
        if (inLabelArray.Length == 0 && itemID.Length == 0)
        {
            Debug.LogError("--- addToSelectionList() failed > no labels or itemID supplied");
            return null;
        }
        UIO_SelectorStackItem newItem = _parentContainer.createObj<UIO_SelectorStackItem>(itemID);
        newItem.labelArray = inLabelArray;
        newItem.callback = inCallback;
        newItem.selectionID = itemID;
        newItem.itemType = itemType;
        newItem.dataID = dataID;
        // Only negative values fall back to the stack default, so an explicit 0 is kept.
        newItem.lineHeight = ((lineHeight >= 0f) ? lineHeight : this.lineHeight);
        newItem.gap = ((gap >= 0f) ? gap : this.gap);
        newItem.defaultSetting = defaultIndex;
        newItem.isSettingsOption = isSettingsOption;
        newItem.parentStack = this;
        if (inLabelSize > 0f)
        {
            newItem.textSize = inLabelSize;
        }
        else
        {
            newItem.textSize = fontSizeOverride;
        }
        newItem.fontOverride = fontOverride;
        newItem.parentID = dataPrefix;
        newItem.transform.parent = base.transform;
        _listItems.Add(newItem);
        // A duplicate ID is still added to the list, so the row is laid out and navigable but
        // can't be found by name.
        if (!_itemDictionary.ContainsKey(itemID))
        {
            _itemDictionary.Add(itemID, newItem);
        }
        else
        {
            Debug.LogWarning("itemID already in use: " + itemID);
        }
        // Built only after every field is set, because buildItem reads the labels, default index,
        // text size, font and item type.
        newItem.buildItem();
        // Both branches register the same row handler; without a caller callback the row falls
        // back to cycleByClick, so a click cycles its value.
        if (inCallback != null)
        {
            _uiScreen.setObjectInteraction(newItem, newItem.OnInteraction);
        }
        else
        {
            newItem.callback = cycleByClick;
            _uiScreen.setObjectInteraction(newItem, newItem.OnInteraction);
        }
        // Points _selectedItem at the new row when that row sits at _currentListIndex; with index
        // 0 this is the first row added.
        if (_listItems.Count - 1 == _currentListIndex)
        {
            _selectedItem = newItem;
        }
        // Reflows every row, not only the new one.
        reshuffleListYStack();
        if (_uiScreen !=null)
        {
            dsScreen = _uiScreen as UI_Screen_DeathSquared_Base;
            if (dsScreen != null)
            {
                dsScreen.addToControllerObjects(newItem);
            }
        }
        return newItem;
    }

    /// <summary>
    /// Default row callback: cycles the clicked row by where the click landed, then clears every
    /// row's highlight.
    /// </summary>
    private void cycleByClick(MGUIInteraction uii)
    {
        UIO_SelectorStackItem item = uii.parentObj as UIO_SelectorStackItem;
        if (item != null)
        {
            item.cycleByClick();
        }
        deselectAll();
    }

    public void deselectAll()
    {
        for (int i = 0; i < _listItems.Count; i++)
        {
            _listItems[i].Deselect();
        }
    }

    /// <summary>
    /// True only if the named row exists and its current label equals valCheck exactly; a missing
    /// row is logged and gives false.
    /// </summary>
    public bool checkValue(string itemName, string valCheck)
    {
        UIO_SelectorStackItem itemByName = getItemByName(itemName);
        if (itemByName != null)
        {
            return itemByName.currentLabel == valCheck;
        }
        return false;
    }

    /// <summary>
    /// inV moves the highlight with wrap-around. With 4 rows, index 0 stepped by -1 becomes 3 and
    /// index 3 stepped by 1 becomes 0; an overshoot jumps to the opposite end rather than wrapping
    /// by the remainder. inH then cycles the highlighted row's value, which the row clamps.
    /// </summary>
    public void moveThroughStack(int inH, int inV)
    {
        if (inV != 0)
        {
            int previousIndex = _currentListIndex;
            _currentListIndex += inV;
            if (_currentListIndex < 0)
            {
                _currentListIndex = _listItems.Count - 1;
            }
            if (_currentListIndex > _listItems.Count - 1)
            {
                _currentListIndex = 0;
            }
            // Visuals change only when the index actually moved, which doesn't happen in a one-row
            // stack.
            if (_currentListIndex != previousIndex)
            {
                _listItems[previousIndex].Deselect();
                _listItems[_currentListIndex].Select();
            }
            // Saved on each vertical step so secondaryInit can restore it.
            UserDataManager.PrimaryUser.SetInt(selectionID, _currentListIndex);
        }
        // Refreshed for horizontal-only input too, so the row that cycles is the one at the
        // current index.
        _selectedItem = _listItems[_currentListIndex];
        if (inH != 0 && _selectedItem != null)
        {
            _selectedItem.cycleOptions(inH);
        }
    }

    /// <summary>
    /// Leaves inItem as the only highlighted row; null clears every row and the screen's selected
    /// object.
    /// </summary>
    public void setSelectedItem(UIO_SelectorStackItem inItem)
    {
        foreach (UIO_SelectorStackItem listItem in _listItems)
        {
            if (listItem != inItem)
            {
                listItem.Deselect();
            }
        }
        if (inItem != null)
        {
            inItem.Select();
        } else
            dsScreen.SetSelectedObject(null);
    }

    /// <summary>
    /// The pointer follows the highlighted row, offset in x by the bounce. After a reset
    /// _pointerGravX is -2 and grows by 10 per second, so the offset first drifts left. It then
    /// swings back until it passes 0 and both values reset, repeating a small nudge. The offset is
    /// added once per frame, so its depth depends on the frame rate.
    /// </summary>
    public override void Update()
    {
        base.Update();
        _dpadUprepeatDelay -= MGTime.deltaTimeUI;
        _dpadDownrepeatDelay -= MGTime.deltaTimeUI;
        _dpadLeftrepeatDelay -= MGTime.deltaTimeUI;
        _dpadRightrepeatDelay -= MGTime.deltaTimeUI;
        if (_selectedItem != null && _menuPointer != null)
        {
            _menuPointer.x = _selectedItem.x - 20f + _pointerBounceX;
            _menuPointer.y = _selectedItem.y;
        }
        _pointerGravX += MGTime.deltaTimeUI * 10f;
        _pointerBounceX += _pointerGravX;
        if (_pointerBounceX > 0f)
        {
            _pointerBounceX = 0f;
            _pointerGravX = -2f;
        }
    }
}
