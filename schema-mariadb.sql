-- MariaDB (MySQL protocol) database of the products window.
CREATE DATABASE IF NOT EXISTS demo;
USE demo;

DROP TABLE IF EXISTS Products;
CREATE TABLE Products (
    id_product INT AUTO_INCREMENT PRIMARY KEY,
    title VARCHAR(100) NOT NULL,
    brand VARCHAR(100),
    size VARCHAR(20),
    price DECIMAL(10, 2) NOT NULL,
    count_in_stock INT NOT NULL DEFAULT 0,
    image_path VARCHAR(255) NOT NULL DEFAULT ''
) DEFAULT CHARSET = utf8mb4;

INSERT INTO Products (title, brand, size, price, count_in_stock) VALUES
    ('Кроссовки беговые', 'Nike', '42', 7990.00, 12),
    ('Кеды', 'Converse', '40', 5490.00, 8),
    ('Ботинки зимние', 'Ecco', '44', 12990.00, 5),
    ('Сандалии', 'Adidas', '38', 2990.00, 20);
