/*
 * Loads template PNG images and their names, grouped first by a color index and then by folder.
 * TempImages keeps one Temp per color index. ImageSet for an index builds a fresh Temp sized to
 * the folder list and fills it. After that, FileNames and Tempimages return jagged arrays where
 * [folder][file] pairs each image with its name.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;

namespace ZenteTra
{
    /// <summary>テンプレートの画像と名前</summary>
    public class Temp
    {
        private Image[][] _Images;

        private string[][] _Names;

        public string[][] Names { get { return _Names; } }

        public Image[][] Images { get { return _Images; } }

        public Temp(int Length)
        {
            _Images = new Image[Length][];
            _Names = new string[Length][];
        }

        /// <summary>フォルダごとに画像を記憶させます</summary>
        public void ImageSet(string[] DirectoryPaths)
        {
            for (int i = 0; i < DirectoryPaths.Length; i++)
            {
                // png ファイルを探す
                string[] files = Directory.GetFiles(DirectoryPaths[i], "*.png", SearchOption.TopDirectoryOnly);
                Image[] images = new Image[files.Length];
                string[] names = new string[files.Length];
                ReadImage readImage = new ReadImage();

                // Sorting the full paths fixes the order, e.g. b.png and a.png come out as a then
                // b, so images and names share indexes.
                Array.Sort(files);

                files.Select((value, index) => new { value, index })
                    .ToList()
                    .ForEach(a =>
                    {
                        readImage.PathSet = a.value;
                        images[a.index] = readImage.FileImageGet();
                        names[a.index] = Path.GetFileNameWithoutExtension(a.value);
                    });

                _Images[i] = images;
                _Names[i] = names;
            }
        }
    }

    /// <summary>色ごとのテンプレート画像</summary>
    public class TempImages
    {
        private Temp[] Temps;

        public TempImages(int ColorsLength)
        {
            Temps = new Temp[ColorsLength];
        }

        public string[][] FileNames(int Index)
        {
            // Temps[Index] is null until ImageSet has run for that Index, so reading first throws
            // NullReferenceException.
            return Temps[Index].Names;
        }

        public Image[][] Tempimages(int Index)
        {
            return Temps[Index].Images;
        }

        public void ImageSet(int Index, string[] DirectoryPaths)
        {
            Temps[Index] = new Temp(DirectoryPaths.Length);
            Temps[Index].ImageSet(DirectoryPaths);
        }
    }
}
