/*
 * Assigns sprites to SpriteRenderers and UI Images by name, taking them from SpriteRenderer
 * prefabs in the PNGAtlas/PNGs/ resource folder. A static cache keyed by name is checked first.
 * Only a PNGCacheLoader fills it: the loader reads the name list of a ConstantPNG container and
 * loads one entry per LoadNext call, so a loading screen can show progress. Names not in the cache
 * are loaded again through ResourcesLoad on every request and are not added to the cache.
 */
using UnityEngine;
using UnityEngine.Assertions;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.UI;
using Object = UnityEngine.Object;


namespace Libra.Util
{
    public class PNGs
    {
        //图片资源路径
        public const string AtlasPath = "PNGAtlas/PNGs/";

        //缓存PNG的容器路径
        public const string ConstantPNGContainerPath = "PNGAtlas/";

        //缓存PNG的容器名称
        public const string ConstantPNGContainer = "ConstantPNGContainer";

        //储存平时不经常改动，但使用较频繁的图片
        //而且图片资源较小
        //如首页 appear相关界面
        //这个是资源缓存 不一定是当前场景帧缓存
        private static Dictionary<string, SpriteRenderer> k_CacheDic = new Dictionary<string, SpriteRenderer>();

        /// <summary>
        /// Each loader has its own list of names still to load, but all loaders share the static
        /// cache, so ClearLoaded on any one of them empties it for all.
        /// </summary>
        public static PNGCacheLoader CreateConstantPNGCache()
        {
            return new PNGCacheLoader();
        }

        #region Sprite

        public static Sprite LoadSprite(string name)
        {
            SpriteRenderer spriteRender = LoadSpriteRenderer(name);
            return spriteRender == null ? null : spriteRender.sprite;
        }

        public static void SetSprite(SpriteRenderer spriteRenderer, string name, bool materialChange = false)
        {
            // Loading is skipped when the current sprite's texture name equals the requested name;
            // e.g. SetSprite(r, "icon") does nothing while r shows a sprite whose texture is named
            // 'icon'.
            if (spriteRenderer.sprite == null || spriteRenderer.sprite.texture.name.Equals(name) == false)
            {
                SpriteRenderer target = LoadSpriteRenderer(name);
                if (target != null)
                {
                    spriteRenderer.sprite = target.sprite;
                    // The template's material is copied only when the renderer has none, so a
                    // material already assigned is kept.
                    if (materialChange && spriteRenderer.sharedMaterial == null)
                    {
                        spriteRenderer.sharedMaterial = target.sharedMaterial;
                    }
                }
            }
        }
        #endregion

        #region Image

        public static void SetImage(Image img, string name, bool changeMaterial = false)
        {
            if (img.sprite == null || img.sprite.texture.name.Equals(name) == false)
            {
                SpriteRenderer target = LoadSpriteRenderer(name);
                if (target != null)
                {
                    img.sprite = target.sprite;
                    if (changeMaterial)
                    {
                        // Image.material returns the default UI material when none is set, so the
                        // template's material replaces only that default, never a custom material.
                        if (img.material == null || img.material.name.Equals("Default UI Material"))
                        {
                            img.material = target.sharedMaterial;
                        }
                    }
                }
            }
        }

        public static void SetImage(Image img, string name, string shaderPath)
        {
            SetImage(img, name, new Material(Shader.Find(shaderPath)));
        }

        public static void SetImage(Image img, string name, Material newMaterial)
        {
            if (img.sprite == null || img.sprite.texture.name.Equals(name) == false)
            {
                SpriteRenderer target = LoadSpriteRenderer(name);
                if (target != null)
                {
                    img.sprite = target.sprite;
                    img.material = newMaterial;
                }
            }
            else
            {
                // When the sprite is already shown, only the material is swapped; when the sprite
                // cannot be loaded, neither the sprite nor the material changes.
                img.material = newMaterial;
            }
        }

        #endregion

        private static SpriteRenderer LoadSpriteRenderer(string name)
        {
            SpriteRenderer target = null;
            if (k_CacheDic.ContainsKey(name))
            {
                target = k_CacheDic[name];
            }
            else
            {
                target = ResourcesLoad.LoadResComponent<SpriteRenderer>(AtlasPath + name);
            }
            return target;
        }

        //CG 预加载PNG
        public class PNGCacheLoader
        {
            /// <summary>
            /// Names still to load. m_NameTotal fixes the count at construction, so progress can be
            /// reported as names are popped.
            /// </summary>
            private Stack<string> m_NameStack;
            private int m_NameTotal;

            internal PNGCacheLoader()
            {
                m_NameStack = new Stack<string>();
                // Names are pushed onto a stack, so they load in reverse list order. Duplicates in
                // the list are counted in the total.
                ConstantPNG needCachePNG = ResourcesLoad.LoadResComponent<ConstantPNG>(ConstantPNGContainerPath + ConstantPNGContainer);
                foreach (var v in needCachePNG.imageNameList)
                {
                    m_NameStack.Push(v);
                }
                m_NameTotal = m_NameStack.Count;
                Debug.Log("PNG Cache count " + m_NameTotal);
            }

            public float percent
            {
                // The share of names already loaded; e.g. 10 in total with 4 left gives 0.6. An
                // empty list reports 1, so a progress bar finishes at once.
                get { return m_NameTotal > 0 ? (m_NameTotal - m_NameStack.Count) / (float)m_NameTotal : 1f; }
            }

            public bool HasNext()
            {
                return m_NameStack.Count > 0;
            }

            public void LoadNext()
            {
                // A name that is already cached, or missing from Resources, is still popped and
                // counted as progress.
                if (HasNext())
                {
                    string pngName = m_NameStack.Pop();
                    if (k_CacheDic.ContainsKey(pngName) == false)
                    {
                        SpriteRenderer res = ResourcesLoad.LoadResComponent<SpriteRenderer>(AtlasPath + pngName);
                        if (res != null)
                        {
                            k_CacheDic.Add(pngName, res);
                        }
                    }
                }
            }

            //清理所有已缓存
            public void ClearLoaded()
            {
                // Each cached template's GameObject is passed to ResourcesLoad.UnloadRes, which
                // does nothing with the default loader; the dictionary is cleared either way.
                foreach (var item in k_CacheDic)
                {
                    ResourcesLoad.UnloadRes(item.Value.gameObject);
                }
                k_CacheDic.Clear();
            }
        }
    }
}
