/*
 * Holds a bitmap font's metrics (base offset, texture width and height, character size and sprite
 * name) together with a glyph list that Unity saves with the owning object. Lookups by glyph index
 * go through a dictionary that is not saved. The GetGlyph family fills it from the saved list
 * whenever it is empty, answers hits from it, and, when asked to, adds a new glyph to both
 * collections at once. The Clear methods empty both collections together, so the next lookup
 * starts from an empty cache. The Trim methods pass one set of bounds to every non-null glyph, and
 * the many Get and Set methods read and write the same fields as the properties.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Serializable lets Unity store an instance inside another serialized object. Only the private
/// fields marked SerializeField take part, so mDict is left out.
/// </summary>
[Serializable]
public class BMFont
{
    /// <summary>
    /// Backing field for baseOffset and every Get/SetBaseOffset method. HideInInspector keeps it
    /// out of the Inspector while SerializeField still saves it.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    private int mBase;

    /// <summary>
    /// Texture width, shared by texWidth and all the Get/SetTexWidth methods. Nothing in this class
    /// checks its range.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    private int mWidth;

    /// <summary>
    /// Texture height, shared by texHeight and all the Get/SetTexHeight methods, with no range
    /// check.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    private int mHeight;

    /// <summary>
    /// A new font starts with 0x10, that is 16, until charSize or a SetCharSize method overwrites
    /// it.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    private int mSize = 0x10;


    /// <summary>
    /// The saved glyph list, which keeps glyphs in the order they were added. isValid, the counts
    /// and the Trim methods read it, and the lookup cache is filled from it.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    private List<BMGlyph> mSaved = new List<BMGlyph>();
    /// <summary>
    /// Backing field for spriteName and the Get/SetSpriteName methods. It is null on a new font
    /// until something assigns it.
    /// </summary>
    [HideInInspector]
    [SerializeField]
    private string mSpriteName;
    /// <summary>
    /// Empties the cache as well as the list. Clearing only mSaved would leave cached glyphs that
    /// lookups keep returning, since the cache is refilled only when it is empty.
    /// </summary>
    public void Clear()
    {
        this.mDict.Clear();
        this.mSaved.Clear();
    }

    /// <summary>
    /// Stores whatever value it is given, without validation.
    /// </summary>
    public int texWidth
    {
        get
        {
            return this.mWidth;
        }
        set
        {
            this.mWidth = value;
        }
    }

    public string spriteName
    {
        get
        {
            return this.mSpriteName;
        }
        set
        {
            this.mSpriteName = value;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSpriteName(string value)
    {
        this.mSpriteName = value;
    }

    /// <summary>
    /// Returns a glyph for any index. A missing one is created with only its index set and stored
    /// in both the list and the cache.
    /// </summary>
    public BMGlyph GetOrAddGlyph(int index)
    {
        return this.GetGlyph(index, true);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSpriteName2(string value)
    {
        this.mSpriteName = value;
    }
    /// <summary>
    /// Maps glyph index to glyph. Unity does not serialize dictionaries, so after loading this is a
    /// new empty dictionary, and the first lookup fills it from mSaved.
    /// </summary>
    private Dictionary<int, BMGlyph> mDict = new Dictionary<int, BMGlyph>();

    /// <summary>
    /// Returns the live list, not a copy. Adding or removing entries through it once the cache
    /// holds glyphs leaves lookups out of step, because the cache is refilled only when empty.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public List<BMGlyph> GetGlyphs()
    {
        return this.mSaved;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexWidth()
    {
        return this.mWidth;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexHeight(int value)
    {
        this.mHeight = value;
    }

    /// <summary>
    /// Same two steps as Clear. Afterwards isValid is false and glyphCount is 0.
    /// </summary>
    public void Clear2()
    {
        this.mDict.Clear();
        this.mSaved.Clear();
    }

    /// <summary>
    /// Gives 0 for an empty list and the list size otherwise, so it always equals mSaved.Count; for
    /// example, three saved glyphs give 3.
    /// </summary>
    public int glyphCount
    {
        get
        {
            return this.isValid ? this.mSaved.Count : 0x0;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetGlyphCount()
    {
        return this.isValid ? this.mSaved.Count : 0x0;
    }

    /// <summary>
    /// Lookup only: returns null for an absent index and adds nothing.
    /// </summary>
    public BMGlyph FindGlyph(int index)
    {
        return this.GetGlyph(index, false);
    }

    /// <summary>
    /// True once at least one glyph exists. Most Trim methods use this test as their guard, so on
    /// an empty font they do nothing.
    /// </summary>
    public bool isValid
    {
        get
        {
            return this.mSaved.Count > 0x0;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetIsValid()
    {
        return this.mSaved.Count > 0x0;
    }

    public void Clear3()
    {
        this.mDict.Clear();
        this.mSaved.Clear();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetCharSize(int value)
    {
        this.mSize = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexWidth2()
    {
        return this.mWidth;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexHeight2(int value)
    {
        this.mHeight = value;
    }

    public int texHeight
    {
        get
        {
            return this.mHeight;
        }
        set
        {
            this.mHeight = value;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexHeight()
    {
        return this.mHeight;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexHeight2()
    {
        return this.mHeight;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetIsValid2()
    {
        return this.mSaved.Count > 0x0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexWidth(int value)
    {
        this.mWidth = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSpriteName3(string value)
    {
        this.mSpriteName = value;
    }

    /// <summary>
    /// Same effect as GetOrAddGlyph, but through GetGlyph5, which runs the same steps on the same
    /// cache.
    /// </summary>
    public BMGlyph GetOrAddGlyph2(int index)
    {
        return this.GetGlyph5(index, true);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexHeight3(int value)
    {
        this.mHeight = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexHeight4(int value)
    {
        this.mHeight = value;
    }

    public BMGlyph FindGlyph2(int index)
    {
        return this.GetGlyph5(index, false);
    }

    /// <summary>
    /// Passes the same four bounds to each non-null glyph in list order. k is read once, so the
    /// loop covers the entries present when it starts.
    /// </summary>
    public void Trim2(int xMin, int yMin, int xMax, int yMax)
    {
        if (this.GetIsValid3())
        {
            int i = 0x0;
            int k = this.mSaved.Count;
            while (i < k)
            {
                BMGlyph g = this.mSaved[i];
                // Null entries are skipped instead of being trimmed.
                if (g != null)
                {
                    g.Trim(xMin, yMin, xMax, yMax);
                }
                i++;
            }
        }
    }

    public void Clear4()
    {
        this.mDict.Clear();
        this.mSaved.Clear();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexHeight3()
    {
        return this.mHeight;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetBaseOffset()
    {
        return this.mBase;
    }

    public BMGlyph GetGlyph(int index)
    {
        return this.GetGlyph(index, false);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public List<BMGlyph> GetGlyphs2()
    {
        return this.mSaved;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexWidth2(int value)
    {
        this.mWidth = value;
    }

    /// <summary>
    /// Same guard and loop as Trim, using a for loop that reads the count once.
    /// </summary>
    public void Trim3(int xMin, int yMin, int xMax, int yMax)
    {
        if (this.isValid)
        {
            for (int i = 0x0, k = this.mSaved.Count; i < k; i++)
            {
                BMGlyph g = this.mSaved[i];
                if (g != null)
                {
                    g.Trim(xMin, yMin, xMax, yMax);
                }
            }
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetSpriteName()
    {
        return this.mSpriteName;
    }

    /// <summary>
    /// Gives each non-null glyph the same xMin, yMin, xMax and yMax. An empty list fails isValid,
    /// so nothing runs.
    /// </summary>
    public void Trim(int xMin, int yMin, int xMax, int yMax)
    {
        if (this.isValid)
        {
            for (int i = 0, k = this.mSaved.Count; i < k; i++)
            {
                BMGlyph g = this.mSaved[i];
                if (g != null)
                {
                    g.Trim(xMin, yMin, xMax, yMax);
                }
            }
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexHeight5(int value)
    {
        this.mHeight = value;
    }

    /// <summary>
    /// Lookup only, through GetGlyph5; null when the index is absent.
    /// </summary>
    public BMGlyph FindGlyph3(int index)
    {
        return this.GetGlyph5(index, false);
    }

    /// <summary>
    /// Same work as Trim, written as a while loop.
    /// </summary>
    public void Trim4(int xMin, int yMin, int xMax, int yMax)
    {
        if (this.isValid)
        {
            int i = 0x0;
            int k = this.mSaved.Count;
            while (i < k)
            {
                BMGlyph g = this.mSaved[i];
                if (g != null)
                {
                    g.Trim(xMin, yMin, xMax, yMax);
                }
                i++;
            }
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexWidth3()
    {
        return this.mWidth;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetCharSize2(int value)
    {
        this.mSize = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetCharSize()
    {
        return this.mSize;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetCharSize2()
    {
        return this.mSize;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetCharSize3(int value)
    {
        this.mSize = value;
    }

    /// <summary>
    /// Reads and writes mSize; 16 until changed.
    /// </summary>
    public int charSize
    {
        get
        {
            return this.mSize;
        }
        set
        {
            this.mSize = value;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexHeight4()
    { return this.mHeight; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetBaseOffset(int value)
    {
        this.mBase = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetCharSize3()
    {
        return this.mSize;
    }

    /// <summary>
    /// Goes through GetGlyph2, which uses the same cache as GetGlyph, so a glyph added through
    /// either one is found by the other.
    /// </summary>
    public BMGlyph FindGlyph4(int index)
    {
        return this.GetGlyph2(index, false);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public List<BMGlyph> GetGlyphs3()
    {
        return this.mSaved;
    }

    /// <summary>
    /// Zero for an empty list, otherwise the list size, checked through GetIsValid5.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public int GetGlyphCount2()
    {
        return this.GetIsValid5() ? this.mSaved.Count : 0x0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetIsValid3()
    {
        return this.mSaved.Count > 0x0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetBaseOffset2()
    {
        return this.mBase;
    }

    public void Clear5()
    {
        this.mDict.Clear();
        this.mSaved.Clear();
    }

    public void Clear6()
    {
        this.mDict.Clear();
        this.mSaved.Clear();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetBaseOffset3()
    {
        return this.mBase;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexWidth4()
    { return this.mWidth; }

    /// <summary>
    /// Reads and writes mBase without any check.
    /// </summary>
    public int baseOffset
    {
        get
        {
            return this.mBase;
        }
        set
        {
            this.mBase = value;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetCharSize4(int value)
    {
        this.mSize = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetSpriteName2()
    {
        return this.mSpriteName;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexWidth3(int value)
    {
        this.mWidth = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public List<BMGlyph> GetGlyphs4()
    {
        return this.mSaved;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexHeight6(int value)
    {
        this.mHeight = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexWidth4(int value)
    {
        this.mWidth = value;
    }

    /// <summary>
    /// The same list object as mSaved, so changes made through it change the saved glyphs directly.
    /// </summary>
    public List<BMGlyph> glyphs
    {
        get
        {
            return this.mSaved;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public List<BMGlyph> GetGlyphs5()
    {
        return this.mSaved;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetBaseOffset4()
    {
        return this.mBase;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSpriteName4(string value)
    {
        this.mSpriteName = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetCharSize4()
    { return this.mSize; }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetCharSize5(int value)
    {
        this.mSize = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetCharSize5()
    { return this.mSize; }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexHeight5()
    {
        return this.mHeight;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetCharSize6(int value)
    {
        this.mSize = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexHeight6()
    { return this.mHeight; }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetCharSize6()
    {
        return this.mSize;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetIsValid4()
    {
        return this.mSaved.Count > 0x0;
    }

    public void Clear7()
    {
        this.mDict.Clear();
        this.mSaved.Clear();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetSpriteName3()
    {
        return this.mSpriteName;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexWidth5()
    {
        return this.mWidth;
    }

    /// <summary>
    /// Lookup only: null for an absent index.
    /// </summary>
    public BMGlyph FindGlyph5(int index)
    { return this.GetGlyph(index, false);
    }

    /// <summary>
    /// Does no work, because the field initializers already give mSaved and mDict empty collections
    /// and mSize its 16.
    /// </summary>
    public BMFont()
    {
    }


    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexWidth6()
    {
        return this.mWidth;
    }

    public void Clear8()
    {
        this.mDict.Clear();
        this.mSaved.Clear();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexHeight7()
    {
        return this.mHeight;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public List<BMGlyph> GetGlyphs6()
    {
        return this.mSaved;
    }

    /// <summary>
    /// Falls back to 1 rather than 0 for an empty list, so the result is never below 1: no glyphs
    /// gives 1, and four glyphs give 4.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public int GetGlyphCountOrOne()
    {
        return this.GetIsValid5() ? this.mSaved.Count : 0x1;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSpriteName5(string value)
    {
        this.mSpriteName = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexHeight8()
    {
        return this.mHeight;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexHeight7(int value)
    {
        this.mHeight = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexHeight9()
    {
        return this.mHeight;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetGlyphCount3()
    {
        return this.GetIsValid5() ? this.mSaved.Count : 0x0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetGlyphCount4()
    {
        return this.GetIsValid() ? this.mSaved.Count : 0x0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetSpriteName4()
    {
        return this.mSpriteName;
    }

    /// <summary>
    /// Fills the cache if it is empty, then looks up the index. On a miss with createIfMissing
    /// true, it appends a new glyph. The steps match GetGlyph on the same two collections.
    /// </summary>
    public BMGlyph GetGlyph2(int index, bool createIfMissing)
    {
        BMGlyph gg = null;
        // The cache is refilled only when it holds nothing. That is the case after construction,
        // after loading and after any Clear. Each saved glyph is keyed by its own index.
        if (this.mDict.Count == 0x0)
        {
            int i = 0x0;
            int k = this.mSaved.Count;
            while (i < k)
            {
                BMGlyph g = this.mSaved[i];
                // Dictionary.Add throws ArgumentException if two saved glyphs share an index.
                // Reading g.index on a null entry throws too, so the list must hold distinct,
                // non-null glyphs.
                this.mDict.Add(g.index, g);
                i++;
            }
        }
        // A hit returns the cached glyph whatever createIfMissing is.
        if (!this.mDict.TryGetValue(index, out gg))
        {
            if (createIfMissing)
            {
                gg = new BMGlyph();
                gg.index = index;
                // Adding to both mSaved and mDict keeps the saved list and the cache in step, so
                // the new glyph is both saved and found by later lookups.
                this.mSaved.Add(gg);
                this.mDict.Add(index, gg);
            }
        }

        // Null here means the index was absent and createIfMissing was false.
        return gg;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSpriteName6(string value)
    {
        this.mSpriteName = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public List<BMGlyph> GetGlyphs7()
    {
        return this.mSaved;
    }

    /// <summary>
    /// Same steps as GetGlyph2 on the same cache and list, so results from either match.
    /// </summary>
    public BMGlyph GetGlyph3(int index, bool createIfMissing)
    {
        BMGlyph gg = null;
        if (this.mDict.Count == 0x0)
        {
            int i = 0x0;
            int k = this.mSaved.Count;
            while (i < k)
            {
                BMGlyph g = this.mSaved[i];
                this.mDict.Add(g.index, g);
                i++;
            }
        }
        // On a miss with createIfMissing false, gg stays null from TryGetValue.
        if (!this.mDict.TryGetValue(index, out gg))
        {
            if (createIfMissing)
            {
                gg = new BMGlyph();
                gg.index = index;
                this.mSaved.Add(gg);
                this.mDict.Add(index, gg);
            }
        }

        return gg;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSpriteName7(string value)
    {
        this.mSpriteName = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetCharSize7()
    {
        return this.mSize;
    }

    public void Clear9()
    {
        this.mDict.Clear();
        this.mSaved.Clear();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool GetIsValid5()
    {
        return this.mSaved.Count > 0x0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetBaseOffset5()
    {
        return this.mBase;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetSpriteName5()
    {
        return this.mSpriteName;
    }

    /// <summary>
    /// Same lookup and add-on-miss as GetGlyph, sharing mDict and mSaved with it.
    /// </summary>
    public BMGlyph GetGlyph4(int index, bool createIfMissing)
    {
        BMGlyph gg = null;
        if (this.mDict.Count == 0x0)
        {
            int i = 0x0;
            int k = this.mSaved.Count;
            while (i < k)
            {
                BMGlyph g = this.mSaved[i];
                this.mDict.Add(g.index, g);
                i++;
            }
        }
        if (!this.mDict.TryGetValue(index, out gg))
        {
            if (createIfMissing)
            {
                gg = new BMGlyph();
                gg.index = index;
                this.mSaved.Add(gg);
                this.mDict.Add(index, gg);
            }
        }

        return gg;
    }

    /// <summary>
    /// A stricter test than isValid that needs at least two glyphs, so a single glyph gives false.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public bool HasMultipleGlyphs()
    {
        return this.mSaved.Count > 0x1;
    }

    /// <summary>
    /// Returns the count only when it is above 1, otherwise 1. Counts 0, 1 and 5 give 1, 1 and 5,
    /// the same values as GetGlyphCountOrOne.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public int GetGlyphCountOrOne2()
    {
        return this.HasMultipleGlyphs() ? this.mSaved.Count : 0x1;
    }

    /// <summary>
    /// Example: with saved glyphs for indices 65 and 66 and an empty cache, GetGlyph(67, true)
    /// caches 65 and 66, misses on 67, and appends a glyph with index 67, leaving three entries in
    /// each collection. A later GetGlyph(67, false) returns that same object.
    /// </summary>
    public BMGlyph GetGlyph(int index, bool createIfMissing)
    {
        BMGlyph gg = null;
        // With an empty mSaved the loop runs zero times and the cache stays empty, so this check
        // passes again on the next call.
        if (this.mDict.Count == 0x0)
        {
            int i = 0x0;
            int k = this.mSaved.Count;
            while (i < k)
            {
                BMGlyph g = this.mSaved[i];
                this.mDict.Add(g.index, g);
                i++;
            }
        }
        if (!this.mDict.TryGetValue(index, out gg))
        {
            if (createIfMissing)
            {
                // The new glyph has only its index set. Its other fields keep whatever BMGlyph's
                // constructor gives them.
                gg = new BMGlyph();
                gg.index = index;
                this.mSaved.Add(gg);
                this.mDict.Add(index, gg);
            }
        }

        return gg;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetBaseOffset6()
    {
        return this.mBase;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetBaseOffset7()
    {
        return this.mBase;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexWidth5(int value)
    {
        this.mWidth = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetBaseOffset8()
    {
        return this.mBase;
    }

    /// <summary>
    /// Guarded by HasMultipleGlyphs2, so a font with exactly one glyph leaves that glyph untouched,
    /// where Trim would pass it the bounds.
    /// </summary>
    public void Trim5(int xMin, int yMin, int xMax, int yMax)
    {
        if (this.HasMultipleGlyphs2())
        {
            int i = 0x0;
            int k = this.mSaved.Count;
            while (i < k)
            {
                BMGlyph g = this.mSaved[i];
                if (g != null)
                {
                    g.Trim(xMin, yMin, xMax, yMax);
                }
                i++;
            }
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetBaseOffset2(int value)
    {
        this.mBase = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexWidth6(int value)
    {
        this.mWidth = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool HasMultipleGlyphs2()
    {
        return this.mSaved.Count > 0x1;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexWidth7(int value)
    {
        this.mWidth = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetSpriteName8(string value)
    {
        this.mSpriteName = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetBaseOffset3(int value)
    {
        this.mBase = value;
    }

    /// <summary>
    /// Same loop as Trim2, guarded by GetIsValid4, which needs at least one glyph.
    /// </summary>
    public void Trim6(int xMin, int yMin, int xMax, int yMax)
    {
        if (this.GetIsValid4())
        {
            int i = 0x0;
            int k = this.mSaved.Count;
            while (i < k)
            {
                BMGlyph g = this.mSaved[i];
                if (g != null)
                {
                    g.Trim(xMin, yMin, xMax, yMax);
                }
                i++;
            }
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTexHeight8(int value)
    {
        this.mHeight = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexHeight10()
    {
        return this.mHeight;
    }

    /// <summary>
    /// Same algorithm as GetGlyph. GetOrAddGlyph2, FindGlyph2 and FindGlyph3 reach the shared cache
    /// through it.
    /// </summary>
    public BMGlyph GetGlyph5(int index, bool createIfMissing)
    {
        BMGlyph gg = null;
        if (this.mDict.Count == 0x0)
        {
            int i = 0x0;
            int k = this.mSaved.Count;
            while (i < k)
            {
                BMGlyph g = this.mSaved[i];
                // Throws if two saved glyphs share an index, as in the other GetGlyph methods.
                this.mDict.Add(g.index, g);
                i++;
            }
        }
        if (!this.mDict.TryGetValue(index, out gg))
        {
            if (createIfMissing)
            {
                gg = new BMGlyph();
                gg.index = index;
                this.mSaved.Add(gg);
                this.mDict.Add(index, gg);
            }
        }

        return gg;
    }

    /// <summary>
    /// Returns mSpriteName, which may be null.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public string GetSpriteName6()
    {
        return this.mSpriteName;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetBaseOffset4(int value)
    {
        this.mBase = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public int GetTexWidth7()
    {
        return this.mWidth;
    }

    /// <summary>
    /// Returns the value charSize holds, 16 unless changed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public int GetCharSize8()
    {
        return this.mSize;
    }
}
