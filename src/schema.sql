-- Tables that the packaging screen reads and writes
CREATE TABLE IF NOT EXISTS siparis (
  id INT AUTO_INCREMENT PRIMARY KEY,
  siparis_fisno VARCHAR(20) NOT NULL,
  siparis_durum INT NOT NULL DEFAULT 0,
  siparis_yh INT NOT NULL DEFAULT 0,
  siparis_teslim DATE
) DEFAULT CHARSET=utf8mb4;

-- The order list follows siparis, which the form updates
CREATE OR REPLACE VIEW siparislistesi AS
  SELECT id, siparis_fisno, siparis_durum, siparis_yh, siparis_teslim FROM siparis;

CREATE TABLE IF NOT EXISTS price (
  id INT AUTO_INCREMENT PRIMARY KEY,
  price_name VARCHAR(100) NOT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS fis_detay (
  id INT AUTO_INCREMENT PRIMARY KEY,
  fis_siparisid INT NOT NULL,
  fis_uruntip INT NOT NULL,
  fis_enboy VARCHAR(50) NOT NULL DEFAULT '',
  fis_olcu VARCHAR(20) NOT NULL DEFAULT '',
  fis_bfiyat DECIMAL(10,2) NOT NULL DEFAULT 0,
  fis_notid VARCHAR(255) NOT NULL DEFAULT '',
  fis_durum INT NOT NULL DEFAULT 0,
  fis_yikamasay INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS note (
  id INT AUTO_INCREMENT PRIMARY KEY,
  note_text VARCHAR(255) NOT NULL,
  note_group VARCHAR(50) NOT NULL,
  note_modul VARCHAR(50) NOT NULL
) DEFAULT CHARSET=utf8mb4;
